using Core.Models.Settings.DataTypes;

namespace Core.Models.Settings.FileTypes;

public partial class ModbusCommandContent
{
    /// <summary>
    /// 從站編號
    /// </summary>
    public byte SlaveID { get; set; }

    /// <summary>
    /// 啟用核對和
    /// </summary>
    public bool CheckSum_IsEnable { get; set; }

    /// <summary>
    /// 暫存器位址
    /// </summary>
    public ushort Address { get; set; }

    /// <summary>
    /// 功能碼
    /// </summary>
    public int FunctionNumber { get; set; }

    /// <summary>
    /// 讀取暫存器數量
    /// </summary>
    public int NumberOfReadRegisters { get; set; }

    /// <summary>
    /// 寫入資訊
    /// </summary>
    public ModbusMacrosWriteInfo WriteInfo { get; set; } = null!;
}
