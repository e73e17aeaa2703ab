namespace Core.Models.Settings.FileTypes;

/// <summary>
/// 應用程式模式
/// </summary>
public enum AppMode
{
    NoProtocol,
    ModbusClient
}
