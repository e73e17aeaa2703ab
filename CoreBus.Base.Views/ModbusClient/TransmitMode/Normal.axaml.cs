/*
 * Avalonia user control whose constructor builds its markup, while a TextChanged handler forces
 * the sending TextBox's text to upper case.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CoreBus.Base.Views.ModbusClient.TransmitMode
{
    public partial class Normal : UserControl
    {
        public Normal()
        {
            InitializeComponent();
        }

        private void UppercaseTextBox_TextChanged(object? sender, TextChangedEventArgs e)
        {
            // ToUpper follows the current culture, and applying it again to upper-case text
            // changes nothing.
            if (sender is TextBox tb)
                tb.Text = tb.Text?.ToUpper();
        }
    }
}
