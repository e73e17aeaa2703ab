using ReactiveUI;
using System.Globalization;

namespace ViewModels.ModbusClient.WriteFields;

/// <summary>
/// The value that function 06 writes into one register, in hex or decimal.
/// </summary>
public sealed class SingleRegister_VM : ReactiveObject
{
    private string _writeData = "0";
    private string _selectedNumberFormat = "hex";

    public string WriteData
    {
        get => _writeData;
        set => this.RaiseAndSetIfChanged(ref _writeData, value);
    }

    public string[] NumberFormats { get; } = ["hex", "dec"];

    public string SelectedNumberFormat
    {
        get => _selectedNumberFormat;
        set => this.RaiseAndSetIfChanged(ref _selectedNumberFormat, value);
    }

    /// <summary>
    /// The register's two bytes, high byte first; null when the value does not parse or does not
    /// fit in a register.
    /// </summary>
    public byte[]? GetWriteData()
    {
        var style = SelectedNumberFormat == "hex" ? NumberStyles.HexNumber : NumberStyles.Integer;
        return ushort.TryParse(WriteData, style, CultureInfo.InvariantCulture, out var value) ? [(byte)(value >> 8), (byte)value] : null;
    }
}
