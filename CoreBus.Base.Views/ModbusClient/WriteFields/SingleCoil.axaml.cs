/*
 * Avalonia user control code-behind whose only work is loading its markup in the constructor.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CoreBus.Base.Views.ModbusClient.WriteFields
{
    public partial class SingleCoil : UserControl
    {
        public SingleCoil()
        {
            InitializeComponent();
        }
    }
}
