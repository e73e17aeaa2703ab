/*
 * Unit tests for protocol-level code, with no network involved. They cover CRC-16 generation and
 * checking, building Modbus RTU and TCP request frames, parsing received RTU and TCP replies out
 * of a receive cache, encoding raw text or hex messages, CSV export, JSON round trips through the
 * source-generated SerializerContext, language table parity, and language tags on enum fields. The
 * Command helper fixes slave 1, address 0x0010, two registers and a four-byte write buffer, so
 * each expected frame can be read off byte by byte.
 */
using Core;
using Core.Models.Modbus;
using Core.Models.Settings;
using Core.Models.Settings.DataTypes;
using Core.Models.Settings.FileTypes;
using System.Reflection;
using System.Text;
using System.Text.Json;
using static Core.Models.Modbus.ModbusMessage;

namespace Tests;

public class CoreTests
{
    /// <summary>
    /// The crc flag sets CheckSum_IsEnable; with it off, the RTU builder still leaves two zero
    /// bytes where the CRC would go, as the function 16 case below shows.
    /// </summary>
    private static ModbusCommandContent Command(int function, bool crc = true) => new()
    {
        SlaveID = 0x01,
        CheckSum_IsEnable = crc,
        Address = 0x0010,
        FunctionNumber = function,
        NumberOfReadRegisters = 2,
        WriteInfo = new ModbusMacrosWriteInfo { WriteBuffer = [0x12, 0x34, 0x56, 0x78], NumberOfWriteRegisters = 2 }
    };

    [Fact]
    public void Crc16_MakesAndChecksAKnownFrame()
    {
        // A function 3 request from slave 1 for ten registers at address 0, followed by its CRC
        // with the low byte first.
        byte[] frame = [0x01, 0x03, 0x00, 0x00, 0x00, 0x0A, 0xC5, 0xCD];

        // GenerateCRC16 returns the CRC as a number whose low byte 0xC5 is sent first, so 0xCDC5
        // matches frame bytes 6 and 7.
        Assert.Equal(0xCDC5, CRC16_Procedure.GenerateCRC16(frame[..6]));
        Assert.True(CRC16_Procedure.CheckCRC16(frame));
        Assert.True(CRC16_Procedure.CheckCRC16(frame.ToList()));
        // Changing a single payload byte must make the check fail.
        frame[3] = 0x01;
        Assert.False(CRC16_Procedure.CheckCRC16(frame));
        // A one-byte frame cannot hold a CRC, and it is rejected with false instead of an
        // exception.
        Assert.False(CRC16_Procedure.CheckCRC16(new byte[] { 0x01 }));
    }

    [Fact]
    public void CreateCommand_BuildsRtuFramesForReadAndEachWriteKind()
    {
        // Read frame: slave, function 3, big-endian address 0x0010 and count 2 (taken from
        // NumberOfReadRegisters), then the CRC with its low byte first.
        Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x10, 0x00, 0x02, 0xC5, 0xCE }, Command(3).CreateCommand(ModbusOperateMode.RTU, null));

        // For function 6 the data argument takes the place of the write buffer, so the register
        // value is 0xABCD instead of the buffer's first two bytes.
        var single = Command(6).CreateCommand(ModbusOperateMode.RTU, [0xAB, 0xCD]);
        Assert.Equal(new byte[] { 0x01, 0x06, 0x00, 0x10, 0xAB, 0xCD }, single[..6]);
        Assert.True(CRC16_Procedure.CheckCRC16(single));

        // Function 5 with no data argument takes its value from the first two bytes of
        // WriteBuffer, 0x1234.
        Assert.Equal(new byte[] { 0x01, 0x05, 0x00, 0x10, 0x12, 0x34 }, Command(5).CreateCommand(ModbusOperateMode.RTU, null)[..6]);
        // Function 15 puts the count 2 from NumberOfWriteRegisters and the byte count 4 (the
        // buffer length) before the data.
        Assert.Equal(new byte[] { 0x01, 0x0F, 0x00, 0x10, 0x00, 0x02, 0x04, 0x12, 0x34, 0x56, 0x78 }, Command(15).CreateCommand(ModbusOperateMode.RTU, null)[..11]);
        // With the checksum off the frame still ends in two zero bytes, so its length does not
        // depend on the flag.
        Assert.Equal(new byte[] { 0x01, 0x10, 0x00, 0x10, 0x00, 0x02, 0x04, 0x12, 0x34, 0x56, 0x78, 0x00, 0x00 }, Command(16, crc: false).CreateCommand(ModbusOperateMode.RTU, null));
    }

    [Fact]
    public void CreateCommand_BuildsTcpFramesWithMbapHeader()
    {
        // The TCP frame has no CRC: four zero bytes of transaction and protocol id, then a
        // big-endian length of 6 covering slave, function, address and count.
        Assert.Equal(new byte[] { 0, 0, 0, 0, 0x00, 0x06, 0x01, 0x04, 0x00, 0x10, 0x00, 0x02 }, ModbusRun.GenerateAndReturnCommandContent_Modbus_Tcp(Command(4)));
        // Length 0x0B is 11: slave, function, address (2), count (2), byte count and the four data
        // bytes.
        Assert.Equal(new byte[] { 0, 0, 0, 0, 0x00, 0x0B, 0x01, 0x10, 0x00, 0x10, 0x00, 0x02, 0x04, 0x12, 0x34, 0x56, 0x78 }, ModbusRun.GenerateAndReturnCommandContent_Modbus_Tcp(Command(16)));
        // Function 7 is not one the TCP builder handles, so it returns an empty frame instead of
        // throwing.
        Assert.Empty(ModbusRun.GenerateAndReturnCommandContent_Modbus_Tcp(Command(7)));
    }

    [Fact]
    public void ReceiveRtu_TagsReplyExceptionAndBadCrc()
    {
        var command = Command(1).CreateCommand(ModbusOperateMode.RTU, null);
        // A read-coils reply: slave 1, function 1, one data byte 0x05, then a CRC that the next
        // lines fill in, low byte first.
        byte[] reply = [0x01, 0x01, 0x01, 0x05, 0, 0];
        var crc = CRC16_Procedure.GenerateCRC16(reply[..4]);
        reply[4] = (byte)crc;
        reply[5] = (byte)(crc >> 8);
        // Two trailing bytes in the cache check that the parser takes only the expected reply
        // length.
        byte[] cache = [.. reply, 0xEE, 0xEE];

        // For a reply whose CRC checks out, the result is the sent command followed by the reply,
        // tagged SlaveReply.
        var (bytes, info) = GenerateModbusMessage_Receive_RTU(Command(1), command, reply.Length, cache);
        Assert.Equal(ModbusDataInfo.SlaveReply, info);
        Assert.Equal([.. command, .. reply], bytes);

        // Five bytes carrying function 0x83 are tagged Exception.
        Assert.Equal(ModbusDataInfo.Exception, GenerateModbusMessage_Receive_RTU(Command(3), command, 5, [0x01, 0x83, 0x02, 0xC0, 0xF1]).Info);

        // Changing the data byte breaks the CRC, and the parser then returns no bytes, tagged
        // No_Information.
        cache[3] = 0x06;
        var (badBytes, badInfo) = GenerateModbusMessage_Receive_RTU(Command(1), command, reply.Length, cache);
        Assert.Equal(ModbusDataInfo.No_Information, badInfo);
        Assert.Empty(badBytes);
    }

    [Fact]
    public void ReceiveTcp_CutsReplyAfterMbapHeader()
    {
        var command = ModbusRun.GenerateAndReturnCommandContent_Modbus_Tcp(Command(3));
        // MBAP length 7 covers slave, function, byte count 4 and the four data bytes.
        byte[] reply = [0, 0, 0, 0, 0, 7, 0x01, 0x03, 0x04, 0x12, 0x34, 0x56, 0x78];

        // The parser keeps only reply.Length bytes, so the three zero bytes after the reply are
        // dropped.
        var (bytes, info) = GenerateModbusMessage_Receive_TCP(Command(3), command, reply.Length, [.. reply, 0, 0, 0]);
        Assert.Equal(ModbusDataInfo.SlaveReply, info);
        Assert.Equal([.. command, .. reply], bytes);

        byte[] written = [0, 0, 0, 0, 0, 6, 0x01, 0x06, 0x00, 0x10, 0xAB, 0xCD];
        // With an empty command the result is just the reply, here the echo of a function 6 write.
        Assert.Equal(written, GenerateModbusMessage_Receive_TCP(Command(6), [], written.Length, [.. written, 0, 0]).ReceiveBytes);

        // A 9-byte reply with function 0x83 after the header is tagged Exception.
        Assert.Equal(ModbusDataInfo.Exception, GenerateModbusMessage_Receive_TCP(Command(3), command, 9, [0, 0, 0, 0, 0, 3, 0x01, 0x83, 0x02]).Info);
    }

    [Fact]
    public void SendBytes_EncodesTextOrHexAndAppendsCrLf()
    {
        // Text is encoded with the named encoding, so 'ж' becomes two UTF-8 bytes, and CR then LF
        // are appended in that order.
        var text = new NoProtocolCommandContent { Message = "Aж", MacrosEncoding = "utf-8", EnableCR = true, EnableLF = true };
        Assert.Equal(new byte[] { 0x41, 0xD0, 0xB6, 0x0D, 0x0A }, text.SendBytes);

        // Hex mode reads space-separated byte pairs written in either letter case.
        var hex = new NoProtocolCommandContent { Message = "0a 1B ff", IsByteString = true, EnableLF = true };
        Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF, 0x0A }, hex.SendBytes);

        // An unknown encoding name yields no message bytes, but the line ending is still appended.
        var unknown = new NoProtocolCommandContent { Message = "A", MacrosEncoding = "no-such-encoding", EnableCR = true };
        Assert.Equal(new byte[] { 0x0D }, unknown.SendBytes);

        // A non-hex digit in hex mode throws FormatException instead of being skipped.
        Assert.Throws<FormatException>(() => new NoProtocolCommandContent { Message = "0G", IsByteString = true }.SendBytes);
    }

    private record Row(string Name, int Value);

    [Fact]
    public void MeltCSV_WritesHeaderThenOneLinePerItem()
    {
        // MeltCSV writes a UTF-8 byte order mark, a header of the property names in declaration
        // order, then one comma-joined line per item, each ended with Environment.NewLine.
        using var stream = ExportHandler.MeltCSV(new[] { new Row("a", 1), new Row("b", 2) });

        var text = Encoding.UTF8.GetString(stream.ToArray());
        Assert.Equal("\uFEFFName,Value" + Environment.NewLine + "a,1" + Environment.NewLine + "b,2" + Environment.NewLine, text);

        // The overload for nested sequences flattens them and produces the same text as the flat
        // list.
        using var nested = ExportHandler.MeltCSV<Row>(new[] { new[] { new Row("a", 1) }, new[] { new Row("b", 2) } });
        Assert.Equal(text, Encoding.UTF8.GetString(nested.ToArray()));
    }

    [Fact]
    public void SerializerContext_RoundTripsDeviceDataAndMacros()
    {
        var device = new DeviceData
        {
            TypeOfConnection = "Ethernet",
            Connection_SerialPort = new SerialPort_Info { Port = "/tmp/ttyV0", BaudRate = "9600", BaudRate_IsCustom = true, BaudRate_Custom = "250000", Parity = "Even", DataBits = "8", StopBits = "Two" },
            Connection_IP = new IP_Info { IP_Address = "127.0.0.1", Port = "502" },
            GlobalEncoding = "utf-8",
            TimeoutWrite = "100",
            TimeoutRead = "200",
            FloatNumberFormat = "AB CD"
        };
        // Round trip through the source-generated context: re-serializing the deserialized object
        // must give identical JSON, so every property survives.
        var deviceJson = JsonSerializer.Serialize(device, typeof(DeviceData), SerializerContext.Default);
        var deviceBack = (DeviceData)JsonSerializer.Deserialize(deviceJson, typeof(DeviceData), SerializerContext.Default)!;
        Assert.Equal(deviceJson, JsonSerializer.Serialize(deviceBack, typeof(DeviceData), SerializerContext.Default));
        Assert.Equal("250000", deviceBack.Connection_SerialPort.BaudRate_Custom);
        Assert.Equal("502", deviceBack.Connection_IP.Port);

        var macros = new MacrosModbus
        {
            Items = [new() { MacrosName = "M", AdditionalData = new ModbusAdditionalData { UseCommonSlaveId = true, CommonSlaveId = 17 }, Commands = [new MacrosCommandModbus { Name = "write", Content = Command(16) }] }]
        };
        // FloatStartByteIndices is set after construction so that it also goes through the round
        // trip.
        macros.Items[0].Commands[0].Content.WriteInfo.FloatStartByteIndices = [0, 4];
        var macrosJson = JsonSerializer.Serialize(macros, typeof(MacrosModbus), SerializerContext.Default);
        var macrosBack = (MacrosModbus)JsonSerializer.Deserialize(macrosJson, typeof(MacrosModbus), SerializerContext.Default)!;
        Assert.Equal(macrosJson, JsonSerializer.Serialize(macrosBack, typeof(MacrosModbus), SerializerContext.Default));
        Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, macrosBack.Items[0].Commands[0].Content.WriteInfo.WriteBuffer);
        Assert.Equal(17, macrosBack.Items[0].AdditionalData.CommonSlaveId);
        // ModbusMacrosWriteInfo also has its own typed entry in the context and round-trips on its
        // own.
        var writeJson = JsonSerializer.Serialize(macrosBack.Items[0].Commands[0].Content.WriteInfo, SerializerContext.Default.ModbusMacrosWriteInfo);
        Assert.Equal(2, JsonSerializer.Deserialize(writeJson, SerializerContext.Default.ModbusMacrosWriteInfo)!.NumberOfWriteRegisters);

        var info = new AppInfo { SelectedPresetFileName = "Preset", SelectedMode = AppMode.ModbusClient, CheckUpdateAfterStart = true };
        var infoBack = (AppInfo)JsonSerializer.Deserialize(JsonSerializer.Serialize(info, typeof(AppInfo), SerializerContext.Default), typeof(AppInfo), SerializerContext.Default)!;
        Assert.Equal(AppMode.ModbusClient, infoBack.SelectedMode);
    }

    [Fact]
    public void LanguageTables_HoldTheSameKeys()
    {
        // Both Chinese tables must define exactly the same keys, compared after sorting.
        Assert.Equal(new I18n_zhCN().Dict.Keys.Order(), new I18n_zhTW().Dict.Keys.Order());
    }

    [Fact]
    public void ModbusMacrosValueEnum_GivesTagPerType()
    {
        var attribute = typeof(ModbusMacrosValueEnum).GetField(nameof(ModbusMacrosValueEnum.Int32))!.GetCustomAttribute<MacrosInterfaceLanguageAttribute>()!;

        // The tag depends on the type asked for: each type the attribute knows maps to its own key
        // and text, joined by '##'.
        Assert.Equal("Macros_OperateType_String##Int32！", attribute.GetTagFromLanguage(typeof(MacrosOperateType)));
        Assert.Equal("Byter_RegisterEncoding_ABCD##AB C D！", attribute.GetTagFromLanguage(typeof(ModbusMacrosRegisterEncoding_Int32)));
        // A type the attribute has no entry for gives null.
        Assert.Null(attribute.GetTagFromLanguage(typeof(ModbusMacrosRegisterEncoding)));
        // All 16 enum values are distinct, so no two members share a number.
        Assert.Equal(16, Enum.GetValues<ModbusMacrosValueEnum>().Distinct().Count());
    }
}
