/*
 * Fixes consecutive integer codes from 0 to 15 for the macro value formats, with no gaps and no
 * duplicates. It also declares MacrosOperateType, which has no members. Because saved settings
 * store these numbers, renumbering a constant would change how existing files are read.
 */
namespace Core.Models.Settings.DataTypes;

/// <summary>
/// ModbusMacrosValueEnum 各成員的數值, 存於設定檔中, 不可重複亦不可變更
/// </summary>
public static class BooleanProtocolInfo
{
    /// <summary>
    /// The codes run in order with no gaps. Each existing number must keep its member, so a new
    /// format would need a number that is not yet used.
    /// </summary>
    public const int ModbusMacros_String = 0;
    public const int ModbusMacros_Bool = 1;
    public const int ModbusMacros_Dec_Int64 = 2;
    public const int ModbusMacros_Dec = 3;
    public const int ModbusMacros_Hex = 4;
    public const int ModbusMacros_Bin = 5;
    public const int ModbusMacros_Int8 = 6;
    public const int ModbusMacros_Int16 = 7;
    public const int ModbusMacros_Int32 = 8;
    public const int ModbusMacros_Int64 = 9;
    public const int ModbusMacros_Float = 10;
    public const int ModbusMacros_Double = 11;
    public const int ModbusMacros_Hex_Int64 = 12;
    public const int ModbusMacros_Bin_Int64 = 13;
    public const int ModbusMacros_BoolString = 14;
    public const int ModbusMacros_Int88to88 = 15;
}

/// <summary>
/// 巨集操作類型: MacrosInterfaceLanguageAttribute 以此類型為鍵取得操作類型的語言標記
/// </summary>
public static class MacrosOperateType
{
}
