using Core.Models.Modbus;
using Core.Models.Settings.FileTypes;
using System.IO.Ports;
using System.Net.Sockets;
using static Core.Models.Modbus.ModbusMessage;

namespace Core.Models.Connection;

/// <summary>
/// The connection to the device that a DeviceData names: a serial port or a TCP socket. Bytes that
/// arrive outside a Modbus exchange go to DataReceived.
/// </summary>
public sealed class DeviceConnection
{
    private readonly SemaphoreSlim _exchange = new(1, 1);
    private readonly object _sync = new();
    private IDisposable? _device;
    private Stream? _stream;
    private List<byte>? _reply;
    private bool _replyIsTcp;
    private TaskCompletionSource? _replyComplete;

    public DeviceData Settings { get; private set; } = null!;

    public bool IsConnected => _stream != null;

    public bool IsSerialPort => Settings?.TypeOfConnection == ConnectionType.SerialPort;

    /// <summary>
    /// Raw bytes as they arrive, on the receiving thread.
    /// </summary>
    public event Action<byte[]>? DataReceived;

    /// <summary>
    /// The device closed the connection or the port went away.
    /// </summary>
    public event Action? Closed;

    /// <summary>
    /// Opens the port or socket; a failure (no such port, connection refused) is thrown with its
    /// reason.
    /// </summary>
    public async Task OpenAsync(DeviceData settings)
    {
        Settings = settings;
        var writeTimeout = int.Parse(settings.TimeoutWrite);

        switch (settings.TypeOfConnection)
        {
            case ConnectionType.SerialPort:
                var info = settings.Connection_SerialPort;
                var port = new SerialPort(info.Port, int.Parse(info.BaudRate_IsCustom ? info.BaudRate_Custom : info.BaudRate), Enum.Parse<Parity>(info.Parity), int.Parse(info.DataBits), Enum.Parse<StopBits>(info.StopBits))
                {
                    WriteTimeout = writeTimeout
                };
                port.Open();
                info.SendBytes = bytes => port.Write([.. bytes], 0, bytes.Count);
                _device = port;
                _stream = port.BaseStream;
                break;

            case ConnectionType.Ethernet:
                var client = new TcpClient { SendTimeout = writeTimeout };
                try
                {
                    await client.ConnectAsync(settings.Connection_IP.IP_Address, int.Parse(settings.Connection_IP.Port));
                }
                catch
                {
                    client.Dispose();
                    throw;
                }
                _device = client;
                _stream = client.GetStream();
                break;

            default:
                throw new InvalidOperationException($"Неизвестный тип соединения: {settings.TypeOfConnection}");
        }

        _ = ReceiveAsync(_stream);
    }

    /// <summary>
    /// Releases the port or socket.
    /// </summary>
    public void Close()
    {
        var device = _device;
        _stream = null;
        _device = null;
        device?.Dispose();
    }

    public void Send(byte[] bytes)
    {
        var stream = _stream ?? throw new InvalidOperationException("Нет соединения с устройством");

        if (IsSerialPort)
            Settings.Connection_SerialPort.SendBytes([.. bytes]);
        else
            stream.Write(bytes);
    }

    /// <summary>
    /// Sends the request for the command (RTU on a serial port, TCP on Ethernet) and reads the
    /// reply for up to TimeoutRead. No reply, a bad CRC and an exception reply come back tagged.
    /// </summary>
    public async Task<ModbusResult> SendModbusAsync(ModbusCommandContent command)
    {
        await _exchange.WaitAsync();
        try
        {
            var mode = IsSerialPort ? ModbusOperateMode.RTU : ModbusOperateMode.TCP;
            var request = command.CreateCommand(mode, null);
            var complete = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            byte[] received;

            lock (_sync)
            {
                _reply = [];
                _replyIsTcp = mode == ModbusOperateMode.TCP;
                _replyComplete = complete;
            }
            try
            {
                Send(request);
                await Task.WhenAny(complete.Task, Task.Delay(int.Parse(Settings.TimeoutRead)));
            }
            finally
            {
                lock (_sync)
                {
                    received = [.. _reply!];
                    _reply = null;
                }
            }

            if (IsSerialPort)
                Settings.Connection_SerialPort.ReceivedBytesCache = received;

            try
            {
                var (bytes, info) = mode == ModbusOperateMode.RTU
                    ? GenerateModbusMessage_Receive_RTU(command, request, received.Length, received)
                    : GenerateModbusMessage_Receive_TCP(command, request, received.Length, received);

                return new ModbusResult(mode, request, info == ModbusDataInfo.SlaveReply ? [.. bytes.Skip(request.Length)] : received, info);
            }
            catch (ArgumentOutOfRangeException)
            {
                // A reply shorter than its own length says.
                return new ModbusResult(mode, request, received, ModbusDataInfo.No_Information);
            }
        }
        finally
        {
            _exchange.Release();
        }
    }

    private async Task ReceiveAsync(Stream stream)
    {
        var buffer = new byte[4096];
        try
        {
            int count;
            while ((count = await stream.ReadAsync(buffer)) > 0)
                Received(buffer[..count]);
        }
        catch (Exception)
        {
            // The port or socket was closed, here or by the device.
        }

        if (_stream == stream)
        {
            Close();
            Closed?.Invoke();
        }
    }

    private void Received(byte[] bytes)
    {
        lock (_sync)
        {
            if (_reply != null)
            {
                _reply.AddRange(bytes);
                if (_reply.Count >= ReplyLength(_reply, _replyIsTcp))
                    _replyComplete!.TrySetResult();
                return;
            }
        }

        DataReceived?.Invoke(bytes);
    }

    /// <summary>
    /// The length of a whole reply once enough of it has arrived to tell: TCP from the MBAP length
    /// field; RTU 5 bytes for an exception, 5 + byte count for a read, 8 for a write.
    /// </summary>
    private static int ReplyLength(List<byte> reply, bool tcp)
    {
        if (tcp)
            return reply.Count < 6 ? int.MaxValue : 6 + (reply[4] << 8 | reply[5]);
        if (reply.Count < 3)
            return int.MaxValue;
        if ((reply[1] & 0x80) != 0)
            return 5;
        return reply[1] <= 4 ? 5 + reply[2] : 8;
    }
}
