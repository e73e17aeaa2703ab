namespace Core.Models.Connection;

/// <summary>
/// The values of DeviceData.TypeOfConnection.
/// </summary>
public static class ConnectionType
{
    public const string SerialPort = "SerialPort";

    public const string Ethernet = "Ethernet";
}
