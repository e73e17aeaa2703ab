/*
 * Tests the Modbus client view model end to end against the in-process slave. The main view model
 * connects with settings taken from a Device. The Normal panel sends single requests, and their
 * bytes and decoded values land in LastRequest, Binary and Float. The Cycle panel repeats a read
 * until it is stopped, and failures show up as text in main.Message. ConnectAsync also returns the
 * texts gathered by the copy callback, so the copy commands can be checked.
 */
using Core.Models.Connection;
using Core.Models.Settings.DataTypes;
using Core.Models.Settings.FileTypes;
using DeviceStandIn;
using ReactiveUI.Primitives;
using ViewModels;
using ViewModels.ModbusClient;

namespace Tests;

public class ModbusClientTests
{
    private static async Task<(MainWindow_VM Main, ModbusClient_VM Client, List<string> Copied)> ConnectAsync(Device device)
    {
        var copied = new List<string>();
        // The third constructor argument receives copied text, and here each text is appended to
        // copied.
        var main = new MainWindow_VM(NoProtocolTests.Settings(device), () => Task.FromResult<string[]>([]), text => { copied.Add(text); return Task.CompletedTask; });
        await main.Command_Connect.Execute().ToTask();
        return (main, main.ModbusClient, copied);
    }

    [Fact]
    public async Task Write06ThenRead03_FillsLastRequestBinaryAndFloat()
    {
        await using var device = Device.Tcp(new ModbusSlave().ServeTcpAsync);
        var (main, client, copied) = await ConnectAsync(device);
        var normal = client.Normal;
        normal.Address = "0010";

        // Function index 5 sends a single-register write of 0x41C8 to address 0x0010.
        normal.SelectedFunctionIndex = 5;
        normal.SingleRegister.WriteData = "41C8";
        await normal.Command_Send.Execute().ToTask();
        Assert.Equal("Ответ получен, функция 06", main.Message);

        // Index 2 then reads two registers from the same address.
        normal.SelectedFunctionIndex = 2;
        normal.NumberOfRegisters = "2";
        await normal.Command_Send.Execute().ToTask();

        // The response items are the reply bytes one by one in hex: the MBAP header with length 7,
        // slave 1, function 3, byte count 4, then 0x41C8 and the next register, still zero.
        Assert.Equal(["00", "00", "00", "00", "00", "07", "01", "03", "04", "41", "C8", "00", "00"], client.LastRequest.RequestResponseItems.Select(item => item.ResponseData));
        await client.LastRequest.Command_Copy_Request.Execute().ToTask();
        // The copied request is its hex bytes joined by single spaces.
        Assert.Equal("00 00 00 00 00 06 01 03 00 10 00 02", copied[^1]);
        Assert.Equal(["0x0010", "0x0011"], client.Binary.Items.Select(item => item.Address));
        // 0x41C8 shown as 16 bits, most significant first.
        Assert.Equal("0100000111001000", string.Concat(client.Binary.Items[0].BinaryData.SelectMany(group => group.GroupData).Select(bit => bit.Value)));
        await client.Binary.Items[0].Command_CopyValue.Execute().ToTask();
        // The copied value groups the bits in fours.
        Assert.Equal("0100 0001 1100 1000", copied[^1]);
        var value = Assert.Single(client.Float.Items);
        // The registers 0x41C8 and 0x0000 read as a float in each byte order: ABCD is 0x41C80000 =
        // 25, BADC is 0xC8410000 = -197632, and CDAB is the tiny denormal 0x000041C8.
        Assert.Equal(("25", "-197632", "2.3598E-41"), (value.Value_ABCD, value.Value_BADC, value.Value_CDAB));
        main.Connection.Close();
    }

    [Fact]
    public async Task Write05ThenRead01_ShowsTheCoilOverSerialRtu()
    {
        await using var device = await Device.SerialAsync(new ModbusSlave().ServeRtuAsync);
        var (main, client, _) = await ConnectAsync(device);
        var normal = client.Normal;
        normal.Address = "0003";

        // Function index 4 switches coil 3 on; byte 4 of the RTU request is 0xFF, the high byte of
        // the on value 0xFF00.
        normal.SelectedFunctionIndex = 4;
        normal.SingleCoil.Logic_One = true;
        await normal.Command_Send.Execute().ToTask();
        Assert.Equal("FF", client.LastRequest.RequestResponseItems[4].RequestData);

        normal.Address = "0000";
        normal.SelectedFunctionIndex = 0;
        // Reading eight coils from 0 gives one byte, 0x08. It is shown most significant bit first,
        // so coil 3 is the fifth character.
        normal.NumberOfRegisters = "8";
        await normal.Command_Send.Execute().ToTask();

        Assert.Equal("Ответ получен, функция 01", main.Message);
        var coils = Assert.Single(client.Binary.Items);
        Assert.Equal("00001000", string.Concat(coils.BinaryData.SelectMany(group => group.GroupData).Select(bit => bit.Value)));
        main.Connection.Close();
    }

    [Fact]
    public async Task Cycle_RepeatsTheReadUntilStopped()
    {
        await using var device = Device.Tcp(new ModbusSlave().ServeTcpAsync);
        var (main, client, _) = await ConnectAsync(device);
        var other = await device.ConnectAsync();
        var cycle = client.Cycle;
        cycle.NumberOfRegisters = "1";
        // Reads one register every 50. Meanwhile the second connection writes 5 to register 0 of
        // slave 1.
        cycle.Period = "50";

        // Start is not awaited here, because it completes only once the cycle has stopped.
        var running = cycle.Command_Start.Execute().ToTask();
        await NoProtocolTests.Until(() => client.Binary.Items.Count == 1);
        await other.SendModbusAsync(new ModbusCommandContent { SlaveID = 1, FunctionNumber = 6, WriteInfo = new ModbusMacrosWriteInfo { WriteBuffer = [0x00, 0x05] } });
        // Waits for a later cycle to see the write: 0x0005 makes the last group 0101, whose second
        // bit is 1.
        await NoProtocolTests.Until(() => client.Binary.Items[0].BinaryData[3].GroupData[1].Value == "1");

        await cycle.Command_Stop.Execute().ToTask();
        await running;
        var last = client.LastRequest.RequestResponseItems.ToArray();
        await Task.Delay(200);
        // The same first item still being there after the delay shows that no cycle replaced the
        // results after Stop.
        Assert.Same(last[0], client.LastRequest.RequestResponseItems[0]);
        main.Connection.Close();
        other.Close();
    }

    [Fact]
    public async Task Failures_AreShownAsMessages()
    {
        await using var device = Device.Tcp(new ModbusSlave().ServeTcpAsync);
        var main = new MainWindow_VM(NoProtocolTests.Settings(device), () => Task.FromResult<string[]>([]), _ => Task.CompletedTask);
        var normal = main.ModbusClient.Normal;

        // Sending before Connect only sets the no-connection message.
        await normal.Command_Send.Execute().ToTask();
        Assert.Equal("Нет соединения с устройством", main.Message);

        await main.Command_Connect.Execute().ToTask();
        normal.Address = "FFFF";
        // Address 0xFFFF with the default count gets an exception reply, and the message shows the
        // exception code 02.
        await normal.Command_Send.Execute().ToTask();
        Assert.Equal("Устройство ответило исключением, код 02", main.Message);

        normal.Address = "12345";
        // Five hex digits do not fit in 16 bits, so the address is rejected with a message that
        // quotes the text.
        await normal.Command_Send.Execute().ToTask();
        Assert.Equal("Неверный адрес: 12345", main.Message);

        normal.Address = "0000";
        normal.SelectedFunctionIndex = 5;
        normal.SingleRegister.SelectedNumberFormat = "dec";
        // In decimal format 65536 is one more than the largest 16-bit value, so the write is
        // refused with a message.
        normal.SingleRegister.WriteData = "65536";
        await normal.Command_Send.Execute().ToTask();
        Assert.Equal("Значение не помещается в регистр: 65536", main.Message);
        main.Connection.Close();
    }
}
