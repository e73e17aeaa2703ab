/*
 * Holds one macro command as editable text fields and turns them back into a MacrosCommandModbus.
 * The constructor formats the stored values as hex or decimal text. The setters only raise change
 * notifications, and nothing is checked until ToCommand parses every field; it returns either a
 * new command or null with the first error. The function is kept as an index into FunctionNumbers,
 * and IsRead and IsMultipleWrite are derived from that index.
 */
using Core;
using Core.Models.Settings.DataTypes;
using Core.Models.Settings.FileTypes;
using ReactiveUI;
using System.Globalization;
using ViewModels.ModbusClient.TransmitMode;

namespace CoreBus.ViewModels.Macros.EditMacros;

/// <summary>
/// The fields of one macro command: name, slave id and address in hex, function, the number of
/// registers to read, and for writes the data in hex and the number of coils or registers.
/// </summary>
public sealed class ModbusCommandViewModel : ReactiveObject
{
    /// <summary>
    /// Maps the selected list index to the Modbus function code, so its positions must follow the
    /// order of Functions.
    /// </summary>
    private static readonly int[] FunctionNumbers = [1, 2, 3, 4, 5, 6, 15, 16];

    private string _name;
    private string _slaveID;
    private string _address;
    private int _selectedFunctionIndex;
    private string _numberOfReadRegisters;
    private string _writeData;
    private string _numberOfWriteRegisters;
    private bool _checkSum_IsEnable;

    public ModbusCommandViewModel(MacrosCommandModbus command)
    {
        var content = command.Content;
        _name = command.Name;
        _slaveID = content.SlaveID.ToString("X2");
        _address = content.Address.ToString("X4");
        // A stored code that is not in the table gives IndexOf -1, which is clamped to 0, so the
        // editor shows function 1.
        _selectedFunctionIndex = Math.Max(0, Array.IndexOf(FunctionNumbers, content.FunctionNumber));
        _numberOfReadRegisters = content.NumberOfReadRegisters.ToString();
        // Bytes are shown space-separated, so [0x12, 0xAB] becomes "12 AB", which TryParseHex
        // reads back.
        _writeData = string.Join(" ", content.WriteInfo.WriteBuffer.Select(b => b.ToString("X2")));
        _numberOfWriteRegisters = content.WriteInfo.NumberOfWriteRegisters.ToString();
        _checkSum_IsEnable = content.CheckSum_IsEnable;
    }

    public static string[] Functions { get; } = [.. TransmitMode_VM.Functions, "15 Запись нескольких катушек", "16 Запись нескольких регистров"];

    public string Name
    {
        get => _name;
        set => this.RaiseAndSetIfChanged(ref _name, value);
    }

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

    public int SelectedFunctionIndex
    {
        get => _selectedFunctionIndex;
        set
        {
            // IsRead and IsMultipleWrite are computed from the index, so their notifications must
            // be raised here for bound views to update.
            this.RaiseAndSetIfChanged(ref _selectedFunctionIndex, value);
            this.RaisePropertyChanged(nameof(IsRead));
            this.RaisePropertyChanged(nameof(IsMultipleWrite));
        }
    }

    /// <summary>
    /// Indices 0 to 3 are functions 1 to 4, indices 4 and 5 are the single writes 5 and 6, and
    /// indices 6 and 7 are 15 and 16.
    /// </summary>
    public bool IsRead => SelectedFunctionIndex < 4;

    public bool IsMultipleWrite => SelectedFunctionIndex > 5;

    public string NumberOfReadRegisters
    {
        get => _numberOfReadRegisters;
        set => this.RaiseAndSetIfChanged(ref _numberOfReadRegisters, value);
    }

    public string WriteData
    {
        get => _writeData;
        set => this.RaiseAndSetIfChanged(ref _writeData, value);
    }

    public string NumberOfWriteRegisters
    {
        get => _numberOfWriteRegisters;
        set => this.RaiseAndSetIfChanged(ref _numberOfWriteRegisters, value);
    }

    public bool CheckSum_IsEnable
    {
        get => _checkSum_IsEnable;
        set => this.RaiseAndSetIfChanged(ref _checkSum_IsEnable, value);
    }

    /// <summary>
    /// The command from the fields; null with the reason when a field does not parse.
    /// </summary>
    public MacrosCommandModbus? ToCommand(out string error)
    {
        error = "";
        // The fields are checked in order, and only the first failure is reported. Both counts
        // must be non-negative whatever the function. Write data must parse as hex for every
        // function and hold at least two bytes for any write. An empty field gives no bytes, which
        // is fine for a read. "1 23" fails because, once the spaces are removed, "123" has an odd
        // number of digits.
        if (!byte.TryParse(SlaveID, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var slaveId))
            error = $"Неверный ID ведомого: {SlaveID}";
        else if (!ushort.TryParse(Address, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var address))
            error = $"Неверный адрес: {Address}";
        else if (!int.TryParse(NumberOfReadRegisters, out var readCount) || readCount < 0)
            error = $"Неверное количество для чтения: {NumberOfReadRegisters}";
        else if (!int.TryParse(NumberOfWriteRegisters, out var writeCount) || writeCount < 0)
            error = $"Неверное количество для записи: {NumberOfWriteRegisters}";
        else if (!TryParseHex(WriteData, out var data) || (!IsRead && data.Length < 2))
            error = $"Неверные данные для записи: {WriteData}";
        else
            return new MacrosCommandModbus
            {
                Name = Name,
                Content = new ModbusCommandContent
                {
                    SlaveID = slaveId,
                    Address = address,
                    FunctionNumber = FunctionNumbers[SelectedFunctionIndex],
                    NumberOfReadRegisters = readCount,
                    CheckSum_IsEnable = CheckSum_IsEnable,
                    WriteInfo = new ModbusMacrosWriteInfo { WriteBuffer = data, NumberOfWriteRegisters = writeCount }
                }
            };
        // Reached only when one of the checks above set error.
        return null;
    }

    private static bool TryParseHex(string text, out byte[] bytes)
    {
        try
        {
            // HexStringToBytes throws FormatException on bad input; catching it turns the parse
            // into the Try pattern that ToCommand uses.
            bytes = text.HexStringToBytes();
            return true;
        }
        catch (FormatException)
        {
            bytes = [];
            return false;
        }
    }
}
