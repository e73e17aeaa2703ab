/*
 * Turns the raw reply to a Modbus request into a list holding the sent command followed by the
 * reply frame, plus a tag saying whether a reply was found. The RTU path sizes the frame from the
 * function code and then checks its CRC. The TCP path sizes the frame from the MBAP layout
 * instead. Both compare the received count with a per-function minimum length.
 */
using Core.Models.Settings;
using System.IO.Ports;
using System.Net.Sockets;
using static Core.Models.Modbus.CRC16_Procedure;
using static Core.Models.Modbus.ModbusMessage;
using static Core.Models.Modbus.ModbusRun;
using Core.Models.Settings.FileTypes;

namespace Core.Models.Modbus;

public static class ModbusMessage
{
    /// <summary>
    /// Modbus 封包設計標籤。
    /// </summary>
    public enum ModbusDataInfo { No_Information, SlaveReply, Exception }

    public static (List<byte> ReceiveBytes, ModbusDataInfo Info) GenerateModbusMessage_Receive_RTU(ModbusCommandContent ModbusData, byte[] command, int receivedByteCount, byte[] receiveByteCache)
    {
        // The command is copied in first, so the reply starts at index command.Length of the
        // returned list.
        List<byte> Return = new(command);
        var SlaveDataInfo = ModbusDataInfo.No_Information;

        var MinimumizeResponseLength = GetMinimumizeModbus_ReceiveMessage_Length_RTU(ModbusData.FunctionNumber);

        // A reply of exactly the minimum length is tagged Exception, and the list holds only the
        // command. A shorter reply stays No_Information.
        if (receivedByteCount == MinimumizeResponseLength)
            SlaveDataInfo = ModbusDataInfo.Exception;

        if (receivedByteCount > MinimumizeResponseLength)
        {
            switch (ModbusData.FunctionNumber)
            {
                case 01:
                case 02:
                case 03:
                case 04:
                    var length = receiveByteCache[2];
                    // The frame is slave ID, function code and byte count, then the data, then two
                    // CRC bytes: a byte count of 4 gives 3 + 4 + 2 = 9 bytes. receiveByteCache
                    // must hold that many bytes, because this slice sits outside the try.
                    Return.AddRange(receiveByteCache[..(3 + length + 2)]);
                    break;

                default:
                    // Any other function takes a fixed 8-byte reply.
                    Return.AddRange(receiveByteCache[..8]);
                    break;
            }

            try
            {
                var CheckSum = CRC16_Procedure.CheckCRC16(Return.GetRange(command.Length, Return.Count - command.Length));

                if (CheckSum == false)
                {
                    SlaveDataInfo = ModbusDataInfo.No_Information;
                    // On a CRC mismatch the whole list is cleared, the command included.
                    Return = [];
                }
                else
                {
                    SlaveDataInfo = ModbusDataInfo.SlaveReply;
                }
            }
            catch { }
        }

        return (Return, SlaveDataInfo);
    }


    /// <summary>
    /// The reply starts with the 7-byte MBAP header, and there is no checksum check here. Any reply
    /// longer than the minimum is tagged SlaveReply.
    /// </summary>
    public static (List<byte> ReceiveBytes, ModbusDataInfo Info) GenerateModbusMessage_Receive_TCP(ModbusCommandContent ModbusData, byte[] command, int receivedByteCount, byte[] receiveByteCache)
    {
        List<byte> Return = new(command);
        var SlaveDataInfo = ModbusDataInfo.No_Information;

        var MinimumizeResponseLength = GetMinimumizeModbus_ReceiveMessage_Length_TCP(ModbusData.FunctionNumber);

        if (receivedByteCount == MinimumizeResponseLength)
            SlaveDataInfo = ModbusDataInfo.Exception;

        if (receivedByteCount > MinimumizeResponseLength)
        {
            switch (ModbusData.FunctionNumber)
            {
                case 01:
                case 02:
                case 03:
                case 04:
                    // After the MBAP header and the function code, byte 8 is the byte count, so
                    // the frame is 9 bytes + count.
                    var length = receiveByteCache[8];
                    // A byte count of 4 gives 9 + 4 = 13 bytes.
                    Return.AddRange(receiveByteCache[..(9 + length)]);
                    break;

                default:
                    // Other functions take a fixed 12-byte reply.
                    Return.AddRange(receiveByteCache[..12]);
                    break;
            }

            SlaveDataInfo = ModbusDataInfo.SlaveReply;
        }

        return (Return, SlaveDataInfo);
    }
}
