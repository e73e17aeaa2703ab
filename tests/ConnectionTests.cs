/*
 * Drives DeviceConnection against the in-process Modbus slave and echo server, both over TCP and
 * over a socat serial pair. The tests cover Modbus write and read round trips, exception replies,
 * raw echo, read timeouts and failed opens. Each test builds a Device, opens a connection from its
 * Settings, and closes that connection before the Device is disposed.
 */
using Core.Models.Connection;
using Core.Models.Settings.DataTypes;
using Core.Models.Settings.FileTypes;
using DeviceStandIn;
using System.Net.Sockets;
using static Core.Models.Modbus.ModbusMessage;

namespace Tests;

public class ConnectionTests
{
    /// <summary>
    /// Every command goes to slave 7 with the checksum enabled; count sets both the read and the
    /// write register counts, and write is the raw data buffer.
    /// </summary>
    private static ModbusCommandContent Command(int function, ushort address, int count = 1, params byte[] write) => new()
    {
        SlaveID = 7,
        CheckSum_IsEnable = true,
        Address = address,
        FunctionNumber = function,
        NumberOfReadRegisters = count,
        WriteInfo = new ModbusMacrosWriteInfo { WriteBuffer = write, NumberOfWriteRegisters = count }
    };

    private static async Task WriteThenRead(DeviceConnection connection)
    {
        // Function 16 writes two registers at 0x0100, with the values 0x1234 and 0xABCD.
        var written = await connection.SendModbusAsync(Command(16, 0x0100, 2, 0x12, 0x34, 0xAB, 0xCD));
        Assert.Equal(ModbusDataInfo.SlaveReply, written.Info);

        var read = await connection.SendModbusAsync(Command(3, 0x0100, 3));
        Assert.Equal(ModbusDataInfo.SlaveReply, read.Info);
        // Reading three registers returns the two written values plus a third that is still zero,
        // because the slave's table starts all zero.
        Assert.Equal(new byte[] { 0x12, 0x34, 0xAB, 0xCD, 0x00, 0x00 }, read.Data);

        // Two registers starting at 0xFFFF reach past the last address, and the test expects an
        // exception reply.
        var exception = await connection.SendModbusAsync(Command(3, 0xFFFF, 2));
        Assert.Equal(ModbusDataInfo.Exception, exception.Info);
        // The exception function code 0x83 is 3 with its high bit set. It comes just before the
        // exception code byte, which is followed by two CRC bytes in RTU, so it is fourth from the
        // end there and second from the end in TCP.
        Assert.Equal(0x83, exception.Response[^(connection.IsSerialPort ? 4 : 2)]);
    }

    [Fact]
    public async Task ModbusTcp_WritesThenReads()
    {
        await using var device = Device.Tcp(new ModbusSlave().ServeTcpAsync);
        var connection = await device.ConnectAsync();

        await WriteThenRead(connection);
        // The TCP request is the MBAP header (zero transaction and protocol ids, length 6),
        // followed by slave 7, function 3, address 0x0100 and count 3.
        Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 6, 7, 3, 0x01, 0x00, 0, 3 }, (await connection.SendModbusAsync(Command(3, 0x0100, 3))).Request);
        connection.Close();
        Assert.Throws<InvalidOperationException>(() => connection.Send([1]));
    }

    [Fact]
    public async Task ModbusRtu_WritesThenReadsOverSerialPair()
    {
        await using var device = await Device.SerialAsync(new ModbusSlave().ServeRtuAsync);
        var connection = await device.ConnectAsync();

        await WriteThenRead(connection);
        var coil = await connection.SendModbusAsync(Command(5, 9, 1, 0xFF, 0x00));
        // Function 5 with 0xFF00 switches coil 9 on, and the reply repeats the request unchanged.
        Assert.Equal(coil.Request, coil.Response);
        var coils = await connection.SendModbusAsync(Command(1, 8, 2));
        // Reading two coils from 8 gives one byte: bit 0 is coil 8 (off) and bit 1 is coil 9 (on),
        // hence 0b10.
        Assert.Equal(new byte[] { 0b10 }, coils.Data);
        // The serial settings' ReceivedBytesCache ends up holding exactly the bytes of the last
        // response.
        Assert.Equal(coils.Response, device.Settings.Connection_SerialPort.ReceivedBytesCache);
        connection.Close();
    }

    [Fact]
    public async Task Raw_RoundTripsThroughEcho()
    {
        await using var device = Device.Tcp(Program.EchoAsync);
        var connection = await device.ConnectAsync();
        var received = new TaskCompletionSource<byte[]>();
        connection.DataReceived += bytes => received.TrySetResult(bytes);

        connection.Send([0x41, 0x0D, 0x0A]);

        Assert.Equal(new byte[] { 0x41, 0x0D, 0x0A }, await received.Task.WaitAsync(TimeSpan.FromSeconds(5)));
        connection.Close();
    }

    [Fact]
    public async Task Modbus_NoReplyWithinTimeoutIsTaggedNoInformation()
    {
        // The server never answers, and TimeoutRead is cut to 200 so the read gives up quickly.
        await using var device = Device.Tcp(stream => Task.Delay(Timeout.Infinite));
        device.Settings.TimeoutRead = "200";
        var connection = await device.ConnectAsync();

        var result = await connection.SendModbusAsync(Command(3, 0));

        Assert.Equal(ModbusDataInfo.No_Information, result.Info);
        Assert.Empty(result.Response);
        connection.Close();
    }

    [Fact]
    public async Task Open_RefusedConnectionThrowsItsReason()
    {
        await using var device = new Device();

        // Nothing listens on this fresh Device's free port, so the connect is refused.
        await Assert.ThrowsAnyAsync<SocketException>(device.ConnectAsync);
        // A DeviceConnection that was never opened refuses to send Modbus commands.
        await Assert.ThrowsAsync<InvalidOperationException>(() => new DeviceConnection().SendModbusAsync(Command(3, 0)));
    }
}
