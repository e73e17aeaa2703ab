/*
 * Stores one flag behind two radio-style properties: Logic_Zero is always the negation of
 * Logic_One, setting either raises change notifications for both, and WriteData is computed from
 * the flag each time it is read.
 */
using ReactiveUI;

namespace ViewModels.ModbusClient.WriteFields;

/// <summary>
/// The value that function 05 writes: "0" (0x0000) or "1" (0xFF00).
/// </summary>
public sealed class SingleCoil_VM : ReactiveObject
{
    private bool _logicOne;

    public bool Logic_Zero
    {
        get => !_logicOne;
        set => Logic_One = !value;
    }

    public bool Logic_One
    {
        get => _logicOne;
        set
        {
            this.RaiseAndSetIfChanged(ref _logicOne, value);
            this.RaisePropertyChanged(nameof(Logic_Zero));
        }
    }

    public byte[] WriteData => Logic_One ? [0xFF, 0x00] : [0x00, 0x00];
}
