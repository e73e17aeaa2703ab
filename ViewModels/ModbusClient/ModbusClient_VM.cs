using Core.Models.Connection;
using Core.Models.Modbus;
using Core.Models.Settings.FileTypes;
using ViewModels.ModbusClient.DataTypes;
using ViewModels.ModbusClient.ModbusRepresentations;
using ViewModels.ModbusClient.TransmitMode;
using static Core.Models.Modbus.ModbusMessage;

namespace ViewModels.ModbusClient;

/// <summary>
/// Modbus client mode: its two transmit modes, and the last exchange shown byte by byte, as bits
/// and as floats.
/// </summary>
public sealed class ModbusClient_VM
{
    private readonly Action<string> _showMessage;
    private readonly Func<string, Task> _copy;

    public ModbusClient_VM(DeviceConnection connection, Action<string> showMessage, Func<string, Task> copy)
    {
        Connection = connection;
        _showMessage = showMessage;
        _copy = copy;
        LastRequest = new LastRequest_VM(copy);
        Normal = new Normal_VM(this);
        Cycle = new Cycle_VM(this);
    }

    public DeviceConnection Connection { get; }

    public Normal_VM Normal { get; }

    public Cycle_VM Cycle { get; }

    public LastRequest_VM LastRequest { get; }

    public BinaryRepresentation_VM Binary { get; } = new();

    public FloatRepresentation_VM Float { get; } = new();

    /// <summary>
    /// Shows the message in the main window, and returns it.
    /// </summary>
    public string ShowMessage(string message)
    {
        _showMessage(message);
        return message;
    }

    /// <summary>
    /// Runs one exchange through the connection and shows its request and reply; a read of 03/04
    /// fills Binary (each register) and Float (each pair), a read of 01/02 fills Binary (each data
    /// byte). Every failure is shown as a message, which is also returned.
    /// </summary>
    public async Task<string> SendAsync(ModbusCommandContent command)
    {
        if (!Connection.IsConnected)
            return ShowMessage("Нет соединения с устройством");

        ModbusResult result;
        try
        {
            result = await Connection.SendModbusAsync(command);
        }
        catch (Exception exception)
        {
            return ShowMessage(exception.Message);
        }

        LastRequest.Show(result.Request, result.Response);
        switch (result.Info)
        {
            case ModbusDataInfo.SlaveReply:
                ShowData(command, result.Data);
                return ShowMessage($"Ответ получен, функция {command.FunctionNumber:D2}");

            case ModbusDataInfo.Exception:
                return ShowMessage($"Устройство ответило исключением, код {result.Response[result.Mode == ModbusOperateMode.TCP ? 8 : 2]:X2}");

            default:
                return ShowMessage(result.Response.Length == 0 ? $"Нет ответа за {Connection.Settings.TimeoutRead} мс" : "Ответ не прошёл проверку (длина или CRC)");
        }
    }

    private void ShowData(ModbusCommandContent command, byte[] data)
    {
        if (command.FunctionNumber is 1 or 2)
        {
            Binary.Items.Clear();
            for (var i = 0; i < data.Length; i++)
                Binary.Items.Add(new BinaryRepresentation_ItemData($"0x{command.Address + 8 * i:X4}", data[i], 8, _copy));
        }
        else if (command.FunctionNumber is 3 or 4)
        {
            Binary.Items.Clear();
            Float.Items.Clear();
            for (var i = 0; i + 1 < data.Length; i += 2)
                Binary.Items.Add(new BinaryRepresentation_ItemData($"0x{command.Address + i / 2:X4}", data[i] << 8 | data[i + 1], 16, _copy));
            for (var i = 0; i + 3 < data.Length; i += 4)
                Float.Items.Add(new FloatRepresentation_ItemData($"0x{command.Address + i / 2:X4}", data[i], data[i + 1], data[i + 2], data[i + 3]));
        }
    }
}
