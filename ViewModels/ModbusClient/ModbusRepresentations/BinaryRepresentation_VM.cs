/*
 * Holds the bit rows that ModbusClient_VM clears and refills after a read reply.
 */
using System.Collections.ObjectModel;
using ViewModels.ModbusClient.DataTypes;

namespace ViewModels.ModbusClient.ModbusRepresentations;

public sealed class BinaryRepresentation_VM
{
    public ObservableCollection<BinaryRepresentation_ItemData> Items { get; } = [];
}
