/*
 * Builds a Modbus request frame. The PDU always starts with the function code and the two-byte
 * address, followed by fields that depend on the function. In TCP mode the PDU gets a seven-byte
 * MBAP header. Otherwise the slave ID goes in front and a two-byte checksum is appended.
 */
using Core.Models.Modbus;

namespace Core.Models.Settings.FileTypes;

public partial class ModbusCommandContent
{
    /// <summary>
    /// 產生請求封包. data 為寫入的資料, null 時使用 WriteInfo.WriteBuffer.
    /// 不支援的功能碼回傳空陣列.
    /// </summary>
    public byte[] CreateCommand(ModbusOperateMode mode, byte[]? data)
    {
        // The address is written high byte first; for example, 0x1234 becomes 0x12, 0x34.
        List<byte> pdu = [(byte)FunctionNumber, (byte)(Address >> 8), (byte)Address];

        switch (FunctionNumber)
        {
            case 1:
            case 2:
            case 3:
            case 4:
                pdu.Add((byte)(NumberOfReadRegisters >> 8));
                pdu.Add((byte)NumberOfReadRegisters);
                break;

            case 5:
            case 6:
                // Exactly the first two bytes of the buffer are used, and a buffer shorter than
                // two bytes throws.
                pdu.AddRange((data ?? WriteInfo.WriteBuffer)[..2]);
                break;

            case 15:
            case 16:
                var buffer = data ?? WriteInfo.WriteBuffer;
                pdu.Add((byte)(WriteInfo.NumberOfWriteRegisters >> 8));
                pdu.Add((byte)WriteInfo.NumberOfWriteRegisters);
                // The byte count is the buffer length cast to byte, so only its low eight bits are
                // kept.
                pdu.Add((byte)buffer.Length);
                pdu.AddRange(buffer);
                break;

            default:
                return [];
        }

        // Worked example: function 3, slave 1, address 0, 10 registers gives the PDU 3,0,0,0,10.
        // The length field is 5 + 1 = 6, so the frame is 0,0,0,0,0,6,1,3,0,0,0,10.
        if (mode == ModbusOperateMode.TCP)
        {
            // MBAP: transaction id, protocol id 0, length of unit id + PDU, unit id
            return [0, 0, 0, 0, (byte)((pdu.Count + 1) >> 8), (byte)(pdu.Count + 1), SlaveID, .. pdu];
        }

        byte[] command = [SlaveID, .. pdu];
        // The checksum covers the slave ID and the PDU. The object itself is also passed to the
        // checksum calculation.
        var checkSum = CRC16_Procedure.CalculateModbusCheckSum(this, command);

        // 核對和低位元組在前
        return [.. command, (byte)checkSum, (byte)(checkSum >> 8)];
    }
}
