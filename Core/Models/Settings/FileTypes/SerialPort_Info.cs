using System.Buffers.Binary;
using System.Text.Json.Serialization;

namespace Core.Models.Settings.FileTypes;

/// <summary>
/// COM Port 設定類型
/// </summary>
public class SerialPort_Info
{
    /// <summary>
    /// 埠名稱 (裝置路徑)
    /// </summary>
    public string Port { get; set; } = null!;

    public string BaudRate { get; set; } = null!;

    public bool BaudRate_IsCustom { get; set; }

    public string BaudRate_Custom { get; set; } = null!;

    /// <summary>
    /// System.IO.Ports.Parity 成員名稱
    /// </summary>
    public string Parity { get; set; } = null!;

    public string DataBits { get; set; } = null!;

    /// <summary>
    /// System.IO.Ports.StopBits 成員名稱
    /// </summary>
    public string StopBits { get; set; } = null!;

    /// <summary>
    /// Runtime-only members are excluded from the JSON settings file.
    /// </summary>
    [JsonIgnore]
    public byte[] ReceivedBytesCache { get; set; } = null!;

    /// <summary>
    /// 傳送資料給 COM Port
    /// </summary>
    [JsonIgnore]
    public Action<List<byte>> SendBytes { get; set; } = null!;

    /// <summary>
    /// 檢查接收位元 
    /// 1. null: 不檢查
    /// 2. 有內容：檢查
    /// </summary>
    [JsonIgnore]
    public List<byte>? CheckBytes { get; set; }

    /// <summary>
    /// A null list and an empty list both disable the check.
    /// </summary>
    [JsonIgnore]
    public bool EnableCheckBytes => CheckBytes != null && CheckBytes.Count != 0;

}
