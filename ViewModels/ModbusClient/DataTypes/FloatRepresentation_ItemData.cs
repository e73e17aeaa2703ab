using System.Buffers.Binary;
using System.Globalization;

namespace ViewModels.ModbusClient.DataTypes;

/// <summary>
/// Two registers (bytes A B C D) read as a float in four byte orders.
/// </summary>
public sealed class FloatRepresentation_ItemData(string address, byte a, byte b, byte c, byte d)
{
    public string Address { get; } = address;

    public string Value_ABCD { get; } = Float(a, b, c, d);

    public string Value_BADC { get; } = Float(b, a, d, c);

    public string Value_CDAB { get; } = Float(c, d, a, b);

    public string Value_DCBA { get; } = Float(d, c, b, a);

    private static string Float(params byte[] bytes) => BinaryPrimitives.ReadSingleBigEndian(bytes).ToString(CultureInfo.InvariantCulture);
}
