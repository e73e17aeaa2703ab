namespace Core.Models.Settings.FileTypes;

/// <summary>
/// 裝置連線設定檔 (預設檔)
/// </summary>
public class DeviceData
{
    /// <summary>
    /// 連線類型, ConnectionType.SerialPort or ConnectionType.Ethernet
    /// </summary>
    public string TypeOfConnection { get; set; } = null!;

    public SerialPort_Info Connection_SerialPort { get; set; } = null!;

    public IP_Info Connection_IP { get; set; } = null!;

    /// <summary>
    /// 無協定模式的編碼名稱
    /// </summary>
    public string GlobalEncoding { get; set; } = null!;

    /// <summary>
    /// 寫入逾時 (ms)
    /// </summary>
    public string TimeoutWrite { get; set; } = null!;

    /// <summary>
    /// 讀取逾時 (ms)
    /// </summary>
    public string TimeoutRead { get; set; } = null!;

    public string FloatNumberFormat { get; set; } = null!;
}
