/*
 * A list of Modbus macros, each carrying ModbusAdditionalData and MacrosCommandModbus commands.
 */
using Core.Models.Settings.DataTypes;

namespace Core.Models.Settings.FileTypes;

/// <summary>
/// Modbus 巨集檔
/// </summary>
public class MacrosModbus
{
    public List<MacrosContent<ModbusAdditionalData, MacrosCommandModbus>> Items { get; set; } = [];
}
