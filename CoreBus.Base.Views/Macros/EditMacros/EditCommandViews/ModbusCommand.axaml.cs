/*
 * Loads the Modbus command editor markup and, like the slave ID field, upper-cases text in text
 * boxes wired to its TextChanged handler.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CoreBus.Base.Views.Macros.EditMacros.EditCommandViews;

public partial class ModbusCommand : UserControl
{
    public ModbusCommand()
    {
        InitializeComponent();
    }
    private void UppercaseTextBox_TextChanged(object? sender, TextChangedEventArgs e)
    {
        if (sender is TextBox textBox)
        {
            textBox.Text = textBox.Text?.ToUpper();
        }
    }
}
