namespace Core.Models.Settings.FileTypes;

/// <summary>
/// Ethernet 設定類型
/// </summary>
public class IP_Info
{
    public string IP_Address { get; set; } = null!;

    public string Port { get; set; } = null!;
}
