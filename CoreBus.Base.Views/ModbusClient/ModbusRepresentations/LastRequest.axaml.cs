/*
 * Avalonia user control code-behind whose layout comes entirely from its XAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;

namespace CoreBus.Base.Views.ModbusClient.ModbusRepresentations;

public partial class LastRequest : UserControl
{
    public LastRequest()
    {
        // Builds the XAML-defined content before the control is used.
        InitializeComponent();
    }
}
