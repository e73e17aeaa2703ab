/*
 * Avalonia user control whose constructor builds its layout from the matching XAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CoreBus.Base.Views.ModbusClient.ModbusRepresentations;

public partial class Float : UserControl
{
    public Float()
    {
        InitializeComponent();
    }
}
