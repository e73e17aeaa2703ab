/*
 * Loads the view's XAML layout and, on each text box edit, moves the caret to the end of the text.
 */
using Avalonia.Controls;
using Avalonia.Controls.Presenters;

namespace CoreBus.Base.Views.NoProtocol
{
    public partial class NoProtocol_View : UserControl
    {
        public NoProtocol_View()
        {
            InitializeComponent();
        }

        private void TextBox_TextChanged(object? sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                textBox.CaretIndex = 0;
                // When Text is null, the caret stays at 0 instead of throwing.
                textBox.CaretIndex = textBox.Text?.Length ?? 0;
            }
        }
    }
}
