using System.Buffers.Binary;
using System.Text.Json.Serialization;

namespace Core.Models.Settings.FileTypes;

/// <summary>
/// COM Port 設定類型
/// </summary>
public class SerialPort_Info
{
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
