/*
 * Computes and verifies a table-driven 16-bit CRC for Modbus frames. GenerateCRC16 folds each byte
 * through the lookup tables auchCRCHi and auchCRCLo. CheckCRC16 recomputes the CRC over all but
 * the last two bytes and compares it with those two bytes, read low byte first.
 */
using Core.Models.Settings;
using System.IO.Ports;
using System.Net.Sockets;
using static Core.Models.Modbus.ModbusProtocol;
using Core.Models.Settings.DataTypes;
using Core.Models.Settings.FileTypes;

namespace Core.Models.Modbus;

public static class CRC16_Procedure
{
    /// <summary>
    /// 檢查核對和
    /// </summary>
    public static bool CheckCRC16(byte[] bytes)
    {
        // Fewer than two bytes cannot hold a checksum. With exactly two, the CRC of the empty
        // range is 0xFFFF, because both halves start at 0xFF and the loop never runs.
        if (bytes.Length < 2) return false;

        ushort checkSum = GenerateCRC16(bytes[..^2]);
        // The low byte sits before the high byte: a frame ending 0x84, 0x0A passes only if the
        // computed value is 0x0A84.
        return (ushort)((bytes[^1] << 8) + bytes[^2]) == checkSum;
    }

    /// <summary>
    /// 檢查核對和
    /// </summary>
    public static bool CheckCRC16(List<byte> bytes)
    {
        if (bytes.Count < 2) return false;

        ushort checkSum = GenerateCRC16(bytes.GetRange(0, bytes.Count - 2));
        return (ushort)((bytes[^1] << 8) + bytes[^2]) == checkSum;
    }

    /// <summary>
    /// Modbus CRC Check
    /// </summary>
    public static ushort GenerateCRC16(byte[] bytes)
    {
        byte uchCRCHi = 0xFF;
        byte uchCRCLo = 0xFF;

        int uindex = 0;
        int len = bytes.Length;
        int pos = 0;

        while (len-- != 0)
        {
            uindex = uchCRCLo ^ bytes[pos++];
            uchCRCLo = (byte)(uchCRCHi ^ auchCRCHi[uindex]);
            uchCRCHi = (byte)auchCRCLo[uindex];
        }

        return (ushort)((uchCRCHi << 8) + uchCRCLo);
    }

    /// <summary>
    /// Modbus CRC Check
    /// </summary>
    public static ushort GenerateCRC16(List<byte> byteList)
    {
        byte uchCRCHi = 0xFF;
        byte uchCRCLo = 0xFF;

        int uindex = 0;
        int len = byteList.Count;
        int pos = 0;

        while (len-- != 0)
        {
            uindex = uchCRCLo ^ byteList[pos++];
            uchCRCLo = (byte)(uchCRCHi ^ auchCRCHi[uindex]);
            uchCRCHi = (byte)auchCRCLo[uindex];
        }

        return (ushort)((uchCRCHi << 8) + uchCRCLo);
    }


    public static ushort CalculateModbusCheckSum(ModbusCommandContent ModbusData, byte[] command)
    {
        ushort CheckSum = 0;

        // With checksums turned off, the result is 0 rather than a CRC.
        if (ModbusData.CheckSum_IsEnable)
            CheckSum = GenerateCRC16(command);

        return CheckSum;
    }
}
