using Core.Models.Modbus;
using static Core.Models.Modbus.ModbusMessage;

namespace Core.Models.Connection;

/// <summary>
/// One Modbus exchange: the request sent, the reply received (empty when none came in time) and
/// how the reply was tagged.
/// </summary>
public sealed record ModbusResult(ModbusOperateMode Mode, byte[] Request, byte[] Response, ModbusDataInfo Info)
{
    /// <summary>
    /// The data bytes of a read reply (functions 1 to 4): after the byte count, which follows the
    /// slave id (RTU) or the MBAP header (TCP) and the function code.
    /// </summary>
    public byte[] Data
    {
        get
        {
            if (Info != ModbusDataInfo.SlaveReply || Response[Mode == ModbusOperateMode.TCP ? 7 : 1] > 4)
                return [];

            var start = Mode == ModbusOperateMode.TCP ? 9 : 3;
            return Response[start..(start + Response[start - 1])];
        }
    }
}
