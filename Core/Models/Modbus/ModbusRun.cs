/*
 * Gives the minimum byte count to expect in a Modbus reply for a function code, over RTU or over
 * TCP, and builds a TCP request frame from a ModbusCommandContent. Both length lookups cover the
 * same eight function codes and return 0 for any other code. The builder hands the work to
 * CreateCommand in TCP mode and only normalises an absent result.
 */
using System.IO.Ports;
using static Core.Models.Modbus.CRC16_Procedure;
using static Core.Models.Modbus.ModbusProtocol;
using Core.Models.Settings.DataTypes;
using Core.Models.Settings.FileTypes;

namespace Core.Models.Modbus;

public static class ModbusRun
{
    /// <summary>
    /// 計算最小Rtu回應長度
    /// </summary>
    public static int GetMinimumizeModbus_ReceiveMessage_Length_RTU(int FunctionNumber)
    {
        // Stays 0 when no case matches, so function code 7 or a negative number returns 0.
        var LengthReturn = 0;

        // Every listed function code gets the same floor of 5 bytes.
        switch (FunctionNumber)
        {
            case 1:
                LengthReturn = 5;
                break;

            case 2:
                LengthReturn = 5;
                break;

            case 3:
                LengthReturn = 5;
                break;

            case 4:
                LengthReturn = 5;
                break;

            case 5:
                LengthReturn = 5;
                break;

            case 6:
                LengthReturn = 5;
                break;

            case 15:
                LengthReturn = 5;
                break;

            case 16:
                LengthReturn = 5;
                break;
        }

        return LengthReturn;
    }

    /// <summary>
    /// 計算最小Tcp回應長度
    /// </summary>
    public static int GetMinimumizeModbus_ReceiveMessage_Length_TCP(int FunctionNumber)
    {
        // Same default as the RTU lookup: an unlisted code returns 0.
        var LengthReturn = 0;

        // Each listed code gets 9, which is 4 more than the RTU figure for the same code.
        switch (FunctionNumber)
        {
            case 1:
                LengthReturn = 9;
                break;

            case 2:
                LengthReturn = 9;
                break;

            case 3:
                LengthReturn = 9;
                break;

            case 4:
                LengthReturn = 9;
                break;

            case 5:
                LengthReturn = 9;
                break;

            case 6:
                LengthReturn = 9;
                break;

            case 15:
                LengthReturn = 9;
                break;

            case 16:
                LengthReturn = 9;
                break;
        }

        return LengthReturn;
    }

    /// <summary>
    /// A null result from CreateCommand is normalised to an empty array, so callers only need to
    /// test Length.
    /// </summary>
    public static byte[] GenerateAndReturnCommandContent_Modbus_Tcp(ModbusCommandContent ModbusData, byte[]? Data = null)
    {
        // Data is passed through unchanged and may be null, its default.
        var command = ModbusData.CreateCommand(ModbusOperateMode.TCP, Data);

        if (command == null || command.Length == 0)
            return [];

        return command;
    }

}
