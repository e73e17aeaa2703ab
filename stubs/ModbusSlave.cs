// Stand-in for the device: the Modbus slave part (see Program.cs).
namespace DeviceStandIn;

/// <summary>
/// Answers functions 1, 2 (coils), 3, 4 (registers), 5, 6, 15 and 16 from and into its tables;
/// any other function gets exception code 1, an address range past the table exception code 2.
/// </summary>
public sealed class ModbusSlave
{
    private readonly bool[] _coils = new bool[65536];
    private readonly ushort[] _registers = new ushort[65536];

    /// <summary>
    /// Modbus TCP: each request is the MBAP header (whose length field counts the unit id and the
    /// PDU) and the PDU; the reply keeps the transaction id and the unit id.
    /// </summary>
    public async Task ServeTcpAsync(Stream stream)
    {
        var header = new byte[7];
        while (await ReadExactlyAsync(stream, header))
        {
            var pdu = new byte[(header[4] << 8 | header[5]) - 1];
            if (!await ReadExactlyAsync(stream, pdu))
                return;

            var reply = Answer(pdu);
            await stream.WriteAsync((byte[])[header[0], header[1], 0, 0, (byte)((reply.Length + 1) >> 8), (byte)(reply.Length + 1), header[6], .. reply]);
        }
    }

    /// <summary>
    /// Modbus RTU: slave id, PDU, CRC low byte first. A frame with a bad CRC gets no reply.
    /// </summary>
    public async Task ServeRtuAsync(Stream stream)
    {
        var frame = new List<byte>();
        var buffer = new byte[256];
        int count;
        while ((count = await stream.ReadAsync(buffer)) > 0)
        {
            frame.AddRange(buffer[..count]);
            while (RequestLength(frame) is var length && frame.Count >= length)
            {
                byte[] request = [.. frame.GetRange(0, length)];
                frame.RemoveRange(0, length);
                if (Crc(request[..^2]) != (request[^2] | request[^1] << 8))
                    continue;

                byte[] reply = [request[0], .. Answer(request[1..^2])];
                var crc = Crc(reply);
                await stream.WriteAsync((byte[])[.. reply, (byte)crc, (byte)(crc >> 8)]);
            }
        }
    }

    /// <summary>
    /// The length of an RTU request: 8 bytes for functions 1 to 6, 9 + byte count for 15 and 16;
    /// any other function is taken to end with the bytes received so far.
    /// </summary>
    private static int RequestLength(List<byte> frame) => frame.Count < 2 ? int.MaxValue : frame[1] switch
    {
        >= 1 and <= 6 => 8,
        15 or 16 => frame.Count < 7 ? int.MaxValue : 9 + frame[6],
        _ => frame.Count
    };

    private byte[] Answer(byte[] pdu)
    {
        var function = pdu[0];
        var address = pdu[1] << 8 | pdu[2];
        var value = pdu[3] << 8 | pdu[4];

        if (function is not (1 or 2 or 3 or 4 or 5 or 6 or 15 or 16))
            return [(byte)(function | 0x80), 1];
        if (address + (function is 5 or 6 ? 1 : value) > 65536)
            return [(byte)(function | 0x80), 2];

        switch (function)
        {
            case 1:
            case 2:
                var bits = new byte[(value + 7) / 8];
                for (var i = 0; i < value; i++)
                    if (_coils[address + i])
                        bits[i / 8] |= (byte)(1 << (i % 8));
                return [function, (byte)bits.Length, .. bits];

            case 3:
            case 4:
                return [function, (byte)(value * 2), .. _registers.Skip(address).Take(value).SelectMany(register => new[] { (byte)(register >> 8), (byte)register })];

            case 5:
                _coils[address] = value == 0xFF00;
                return pdu[..5];

            case 6:
                _registers[address] = (ushort)value;
                return pdu[..5];

            case 15:
                for (var i = 0; i < value; i++)
                    _coils[address + i] = (pdu[6 + i / 8] >> (i % 8) & 1) == 1;
                return pdu[..5];

            default:
                for (var i = 0; i < value; i++)
                    _registers[address + i] = (ushort)(pdu[6 + 2 * i] << 8 | pdu[7 + 2 * i]);
                return pdu[..5];
        }
    }

    private static async Task<bool> ReadExactlyAsync(Stream stream, byte[] buffer)
    {
        try
        {
            await stream.ReadExactlyAsync(buffer);
            return true;
        }
        catch (EndOfStreamException)
        {
            return false;
        }
    }

    /// <summary>
    /// Modbus CRC-16 (polynomial 0xA001, initial 0xFFFF).
    /// </summary>
    private static int Crc(byte[] bytes)
    {
        var crc = 0xFFFF;
        foreach (var b in bytes)
        {
            crc ^= b;
            for (var bit = 0; bit < 8; bit++)
                crc = (crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1;
        }
        return crc;
    }
}
