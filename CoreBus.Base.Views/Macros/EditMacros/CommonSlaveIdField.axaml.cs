/*
 * Loads the slave ID field markup and upper-cases the text of any TextBox whose TextChanged event
 * is wired to the handler.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
namespace CoreBus.Base.Views.Macros.EditMacros;

public partial class CommonSlaveIdField : UserControl
{
    public CommonSlaveIdField()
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
