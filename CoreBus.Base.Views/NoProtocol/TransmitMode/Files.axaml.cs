/*
 * Avalonia user control whose layout is defined in its paired XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CoreBus.Base.Views.NoProtocol.TransmitMode;

public partial class Files : UserControl
{
    public Files()
    {
        // Builds the control's content from that XAML.
        InitializeComponent();
    }
}
