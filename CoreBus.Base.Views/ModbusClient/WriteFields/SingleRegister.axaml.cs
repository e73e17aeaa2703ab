/*
 * Avalonia user control code-behind: the constructor loads the markup, and a TextChanged handler
 * rewrites the sending TextBox's text in upper case.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CoreBus.Base.Views.ModbusClient.WriteFields
{
    public partial class SingleRegister : UserControl
    {
        public SingleRegister()
        {
            InitializeComponent();
        }

        private void UppercaseTextBox_TextChanged(object? sender, TextChangedEventArgs e)
        {
            // Senders other than a TextBox are skipped, and null text is left as null.
            if (sender is TextBox tb)
                tb.Text = tb.Text?.ToUpper();
        }
    }
}
