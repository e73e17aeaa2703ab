namespace Core.Models.Modbus;

/// <summary>
/// Modbus 傳輸模式: RTU (序列埠, CRC) 或 TCP (Ethernet, MBAP 標頭)
/// </summary>
public enum ModbusOperateMode
{
    RTU,
    TCP
}
