/*
 * Holds the text fields both modes edit and turns them into a ModbusCommandContent. Slave id and
 * address parse as hex and the count as decimal; the function number is the selected index plus
 * one. CreateCommand checks the fields in that order and reports only the first bad one on the
 * client's message line. It then returns null, and the callers send nothing.
 */
using Core.Models.Settings.DataTypes;
using Core.Models.Settings.FileTypes;
using ReactiveUI;
using System.Globalization;

namespace ViewModels.ModbusClient.TransmitMode;

/// <summary>
/// The fields that the Normal and Cycle modes share: slave id and address in hex, the function and
/// the number of registers to read.
/// </summary>
public abstract class TransmitMode_VM(ModbusClient_VM client) : ReactiveObject
{
    private string _slaveID = "01";
    private string _address = "0000";
    /// <summary>
    /// Index 2 is function 03, so a new mode starts on reading holding registers.
    /// </summary>
    private int _selectedFunctionIndex = 2;
    private string _numberOfRegisters = "2";

    public static string[] Functions { get; } =
    [
        "01 Чтение катушек",
        "02 Чтение дискретных входов",
        "03 Чтение регистров хранения",
        "04 Чтение входных регистров",
        "05 Запись одной катушки",
        "06 Запись одного регистра"
    ];

    protected ModbusClient_VM Client { get; } = client;

    public string SlaveID
    {
        get => _slaveID;
        set => this.RaiseAndSetIfChanged(ref _slaveID, value);
    }

    public string Address
    {
        get => _address;
        set => this.RaiseAndSetIfChanged(ref _address, value);
    }

    public virtual int SelectedFunctionIndex
    {
        get => _selectedFunctionIndex;
        set => this.RaiseAndSetIfChanged(ref _selectedFunctionIndex, value);
    }

    public string NumberOfRegisters
    {
        get => _numberOfRegisters;
        set => this.RaiseAndSetIfChanged(ref _numberOfRegisters, value);
    }

    /// <summary>
    /// The command from the fields, or null with a message when a field does not parse.
    /// </summary>
    protected ModbusCommandContent? CreateCommand(bool checkSum)
    {
        var function = SelectedFunctionIndex + 1;
        // For example, "1A" parses as slave 26, while "100" fails because a byte stops at FF.
        if (!byte.TryParse(SlaveID, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var slaveId))
            Client.ShowMessage($"Неверный ID ведомого: {SlaveID}");
        else if (!ushort.TryParse(Address, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var address))
            Client.ShowMessage($"Неверный адрес: {Address}");
        else if ((!int.TryParse(NumberOfRegisters, out var count) || count < 1) && function <= 4)
            Client.ShowMessage($"Неверное количество регистров: {NumberOfRegisters}");
        else
            return new ModbusCommandContent
            {
                SlaveID = slaveId,
                Address = address,
                FunctionNumber = function,
                NumberOfReadRegisters = count,
                CheckSum_IsEnable = checkSum,
                WriteInfo = new ModbusMacrosWriteInfo { NumberOfWriteRegisters = 1 }
            };
        return null;
    }
}
