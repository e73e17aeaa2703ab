/*
 * Avalonia user control code-behind: the constructor loads the markup, and one handler upper-cases
 * the text of the TextBox that sent the event.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CoreBus.Base.Views.ModbusClient.TransmitMode
{
    public partial class Cycle : UserControl
    {
        public Cycle()
        {
            InitializeComponent();
        }

        private void UppercaseTextBox_TextChanged(object? sender, TextChangedEventArgs e)
        {
            // Senders that are not a TextBox are ignored, and null text stays null.
            if (sender is TextBox tb)
                tb.Text = tb.Text?.ToUpper();
        }
    }
}
