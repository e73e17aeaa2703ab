/*
 * Code-behind for an Avalonia user control that only loads its paired XAML layout.
 */
using Avalonia.Controls;

namespace CoreBus.Base.Views.ModbusClient.ModbusRepresentations;

public partial class Binary : UserControl
{
  public Binary()
  {
    InitializeComponent();
  }
}
