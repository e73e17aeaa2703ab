/*
 * Sends one request per Send. The shared fields build the command, and for function 05 or 06 the
 * write field's two bytes become the write buffer before ModbusClient_VM sends it. Changing the
 * function index raises IsRead, IsSingleCoil and IsSingleRegister so the view can switch to the
 * fields that match.
 */
using ReactiveUI;
using ReactiveUI.Primitives;
using ViewModels.ModbusClient.WriteFields;

namespace ViewModels.ModbusClient.TransmitMode;

/// <summary>
/// One request: a read (01-04) or a write of one coil (05) or one register (06).
/// </summary>
public sealed class Normal_VM : TransmitMode_VM
{
    private bool _checkSum_IsEnable = true;

    public Normal_VM(ModbusClient_VM client) : base(client)
    {
        Command_Send = ReactiveCommand.CreateFromTask(SendAsync);
    }

    public override int SelectedFunctionIndex
    {
        get => base.SelectedFunctionIndex;
        set
        {
            base.SelectedFunctionIndex = value;
            this.RaisePropertyChanged(nameof(IsRead));
            this.RaisePropertyChanged(nameof(IsSingleCoil));
            this.RaisePropertyChanged(nameof(IsSingleRegister));
        }
    }

    /// <summary>
    /// Indexes 0 to 3 are functions 01 to 04, index 4 is 05 and index 5 is 06, in the order of
    /// TransmitMode_VM.Functions.
    /// </summary>
    public bool IsRead => SelectedFunctionIndex < 4;

    public bool IsSingleCoil => SelectedFunctionIndex == 4;

    public bool IsSingleRegister => SelectedFunctionIndex == 5;

    /// <summary>
    /// The CRC of an RTU request; off, it is sent as two zero bytes.
    /// </summary>
    public bool CheckSum_IsEnable
    {
        get => _checkSum_IsEnable;
        set => this.RaiseAndSetIfChanged(ref _checkSum_IsEnable, value);
    }

    public SingleCoil_VM SingleCoil { get; } = new();

    public SingleRegister_VM SingleRegister { get; } = new();

    public ReactiveCommand<RxVoid, RxVoid> Command_Send { get; }

    private async Task SendAsync()
    {
        // A null command means a field did not parse, and its message is already shown.
        var command = CreateCommand(CheckSum_IsEnable);
        if (command == null)
            return;

        if (IsSingleCoil)
            command.WriteInfo.WriteBuffer = SingleCoil.WriteData;
        if (IsSingleRegister)
        {
            // For example, in hex format "1FFFF" overflows a register, so GetWriteData returns
            // null and nothing is sent.
            var data = SingleRegister.GetWriteData();
            if (data == null)
            {
                Client.ShowMessage($"Значение не помещается в регистр: {SingleRegister.WriteData}");
                return;
            }
            command.WriteInfo.WriteBuffer = data;
        }

        await Client.SendAsync(command);
    }
}
