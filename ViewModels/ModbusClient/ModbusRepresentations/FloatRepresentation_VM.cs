/*
 * Holds the float rows that ModbusClient_VM clears and refills after a 03 or 04 reply.
 */
using System.Collections.ObjectModel;
using ViewModels.ModbusClient.DataTypes;

namespace ViewModels.ModbusClient.ModbusRepresentations;

public sealed class FloatRepresentation_VM
{
    public ObservableCollection<FloatRepresentation_ItemData> Items { get; } = [];
}
