/*
 * Turns a value into a zero-padded binary string and splits it into groups of four, shown as
 * items. The copy command copies those same groups joined by spaces.
 */
using ReactiveUI;
using ReactiveUI.Primitives;

namespace ViewModels.ModbusClient.DataTypes;

/// <summary>
/// One register (16 bits) or one coil byte (8 bits) as bits, most significant first, in groups of
/// four.
/// </summary>
public sealed class BinaryRepresentation_ItemData
{
    public BinaryRepresentation_ItemData(string address, int value, int bitCount, Func<string, Task> copy)
    {
        // For example, value 5 with bitCount 8 gives "00000101", grouped as "0000 0101"; PadLeft
        // only adds zeros, so a wider value keeps all its bits.
        var bits = Convert.ToString(value, 2).PadLeft(bitCount, '0');
        Address = address;
        BinaryData = [.. bits.Chunk(4).Select(group => new BinaryDataItemGroup([.. group.Select(bit => new BinaryDataItem(bit.ToString()))]))];
        Command_CopyValue = ReactiveCommand.CreateFromTask(() => copy(string.Join(" ", bits.Chunk(4).Select(group => new string(group)))));
    }

    public string Address { get; }

    public BinaryDataItemGroup[] BinaryData { get; }

    public ReactiveCommand<RxVoid, RxVoid> Command_CopyValue { get; }
}

public sealed record BinaryDataItemGroup(BinaryDataItem[] GroupData);

public sealed record BinaryDataItem(string Value)
{
    public bool IsZero => Value == "0";
}
