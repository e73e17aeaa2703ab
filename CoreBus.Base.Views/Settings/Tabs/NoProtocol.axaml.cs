/*
 * A settings tab whose code-behind only loads its XAML layout.
 */
using Avalonia.Controls;

namespace CoreBus.Base.Views.Settings.Tabs
{
    public partial class NoProtocol : UserControl
    {
        public NoProtocol()
        {
            InitializeComponent();
        }
    }
}
