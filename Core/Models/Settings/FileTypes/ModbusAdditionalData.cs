namespace Core.Models.Settings.FileTypes;

/// <summary>
/// Modbus 巨集的共用資料
/// </summary>
public class ModbusAdditionalData
{
    /// <summary>
    /// 所有指令使用共用從站編號
    /// </summary>
    public bool UseCommonSlaveId { get; set; }

    public byte CommonSlaveId { get; set; }
}
