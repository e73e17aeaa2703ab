/*
 * Pairs a command name with the Modbus content it sends.
 */
namespace Core.Models.Settings.FileTypes;

public class MacrosCommandModbus
{
    public string Name { get; set; } = null!;

    public ModbusCommandContent Content { get; set; } = null!;
}
