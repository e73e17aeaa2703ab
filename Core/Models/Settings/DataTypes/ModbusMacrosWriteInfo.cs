namespace Core.Models.Settings.DataTypes;

/// <summary>
/// Modbus 寫入資訊
/// </summary>
public class ModbusMacrosWriteInfo
{
    /// <summary>
    /// 寫入資料: 功能碼 5, 6 為 2 位元組, 15 為線圈位元組, 16 為暫存器位元組 (大端)
    /// </summary>
    public byte[] WriteBuffer { get; set; } = [];

    /// <summary>
    /// 功能碼 15, 16 的線圈或暫存器數量
    /// </summary>
    public int NumberOfWriteRegisters { get; set; }

    public string? FloatNumberFormat { get; set; }

    public int[]? FloatStartByteIndices { get; set; }
}
