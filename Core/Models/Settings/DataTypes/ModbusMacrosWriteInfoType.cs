/*
 * Attaches per-language tag strings to Modbus value enum members. MacrosInterfaceLanguageAttribute
 * stores its constructor arguments as Type-to-string pairs, and GetTagFromLanguage returns the
 * string stored for a given Type. Each ModbusMacrosValueEnum member carries one pair keyed by
 * MacrosOperateType and one or two keyed by a register-encoding enum, so the same member yields a
 * different tag depending on which Type is asked for. The register-encoding enums list the
 * encoding choices those tags refer to.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace Core.Models.Settings.DataTypes;

[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
public class MacrosInterfaceLanguageAttribute : Attribute
{
    /// <summary>
    /// Holds one tag string per Type and is filled only by the constructor.
    /// </summary>
    private readonly Dictionary<Type, string> TypeKeysDict = new();

    public MacrosInterfaceLanguageAttribute(params object[] typeKeys)
    {
        // Arguments alternate Type, string, Type, string. A pair whose first element is not a
        // Type, or whose second is not a string, is skipped. A trailing odd argument is ignored
        // because the loop needs i + 1 inside the array. TryAdd keeps the first string for a Type,
        // so a later pair with the same Type is dropped.
        for (int i = 0; i + 1 < typeKeys.Length; i += 2)
            if (typeKeys[i] is Type type && typeKeys[i + 1] is string keys)
                TypeKeysDict.TryAdd(type, keys);
    }

    /// <summary>
    /// Returns null when the Type was never registered: Bool asked with
    /// typeof(ModbusMacrosRegisterEncoding_Int32) gets null.
    /// </summary>
    public string? GetTagFromLanguage(Type type)
    {
        return TypeKeysDict.ContainsKey(type) ? TypeKeysDict[type] : null;
    }
}


/// <summary>
/// 指示 Modbus Message Value Info 常數及各語言的標記文字
/// </summary>
public enum ModbusMacrosValueEnum
{
    /// <summary>
    /// Each member pairs typeof(MacrosOperateType) with an operate-type tag, then an encoding enum
    /// Type with its tag; the numeric value comes from the matching BooleanProtocolInfo constant.
    /// Bool, Dec, Hex, Bin, Int8, Int16, String and BoolString key their encoding tag by
    /// ModbusMacrosRegisterEncoding.
    /// </summary>
    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_Bool##bool！", typeof(ModbusMacrosRegisterEncoding), "Byter_RegisterEncoding_Bool##bool！")]
    Bool = BooleanProtocolInfo.ModbusMacros_Bool,        // 1)Bool 型態, 01 or 05

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_Decimal##Dec！", typeof(ModbusMacrosRegisterEncoding), "Byter_RegisterEncoding_Decimal##Dec！")]
    Dec = BooleanProtocolInfo.ModbusMacros_Dec,          // 3) Dec 型態, 03

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_Hexadecimal## Hex！", typeof(ModbusMacrosRegisterEncoding), "Byter_RegisterEncoding_Hexadecimal##Hex！")]
    Hex = BooleanProtocolInfo.ModbusMacros_Hex,          // 4) Hex 型態, 05

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_Binary##Bin！", typeof(ModbusMacrosRegisterEncoding), "Byter_RegisterEncoding_Binary##Bin！")]
    Bin = BooleanProtocolInfo.ModbusMacros_Bin,          // 5) Bin 型態, 05

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_String##Int8！", typeof(ModbusMacrosRegisterEncoding), "Byter_RegisterEncoding_ASCII##Encoding！")]
    Int8 = BooleanProtocolInfo.ModbusMacros_Int8,        // 6) Int8 型態, 04

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_String##Int16！", typeof(ModbusMacrosRegisterEncoding), "Byter_RegisterEncoding_BIG##ENDIAN！")]
    Int16 = BooleanProtocolInfo.ModbusMacros_Int16,      // 7) Int16 型態, 03

    /// <summary>
    /// Both encoding pairs use ModbusMacrosRegisterEncoding_Int32, so TryAdd keeps only the ABCD
    /// tag and GetTagFromLanguage never returns the CDAB one. Float behaves the same way.
    /// </summary>
    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_String##Int32！", typeof(ModbusMacrosRegisterEncoding_Int32), "Byter_RegisterEncoding_ABCD##AB C D！", typeof(ModbusMacrosRegisterEncoding_Int32), "Byter_RegisterEncoding_CDAB##C D A B！")]
    Int32 = BooleanProtocolInfo.ModbusMacros_Int32,      // 8) Int32 型態, 03

    /// <summary>
    /// Int64, Double, Dec_Int64, Hex_Int64 and Bin_Int64 all use ModbusMacrosRegisterEncoding_Int64
    /// as their encoding Type.
    /// </summary>
    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_String##Int64！", typeof(ModbusMacrosRegisterEncoding_Int64), "Byter_RegisterEncoding_ABCDEFGH##A～H！")]
    Int64 = BooleanProtocolInfo.ModbusMacros_Int64,      // 9) Int64 型態, 03

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_String##Float！", typeof(ModbusMacrosRegisterEncoding_Int32), "Byter_RegisterEncoding_ABCD##AB C D！", typeof(ModbusMacrosRegisterEncoding_Int32), "Byter_RegisterEncoding_CDAB##C D A B！")]
    Float = BooleanProtocolInfo.ModbusMacros_Float,      // 10) Float 型態, 03

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_String##Double！", typeof(ModbusMacrosRegisterEncoding_Int64), "Byter_RegisterEncoding_ABCDEFGH##A～H！")]
    Double = BooleanProtocolInfo.ModbusMacros_Double,    // 11) Double 型態, 04

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_String## 字串Text！", typeof(ModbusMacrosRegisterEncoding), "Byter_RegisterEncoding_ASCII##Encoding！")]
    String = BooleanProtocolInfo.ModbusMacros_String,    // 0)String 型態, 03

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_Decimal##Int64！", typeof(ModbusMacrosRegisterEncoding_Int64), "Byter_RegisterEncoding_ABCDEFGH##A～H！")]
    Dec_Int64 = BooleanProtocolInfo.ModbusMacros_Dec_Int64,       // 2) Int64 型態, 03

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_Hexadecimal## Int64！", typeof(ModbusMacrosRegisterEncoding_Int64), "Byter_RegisterEncoding_ABCDEFGH##A～H！")]
    Hex_Int64 = BooleanProtocolInfo.ModbusMacros_Hex_Int64,       // 3) Int64 型態, 03

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_Binary## Int64！", typeof(ModbusMacrosRegisterEncoding_Int64), "Byter_RegisterEncoding_ABCDEFGH##A～H！")]
    Bin_Int64 = BooleanProtocolInfo.ModbusMacros_Bin_Int64,       // 9) Int64 型態, 03

    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_String## Int64On##Off！", typeof(ModbusMacrosRegisterEncoding), "Byter_RegisterEncoding_On##Off！")]
    BoolString = BooleanProtocolInfo.ModbusMacros_BoolString,    // 0)BoolString 型態, 03

    /// <summary>
    /// Its encoding tag matches the Description text on
    /// ModbusMacrosRegisterEncoding_Int88to88.Int88to8888.
    /// </summary>
    [MacrosInterfaceLanguage(typeof(MacrosOperateType), "Macros_OperateType_String## Int88to88！", typeof(ModbusMacrosRegisterEncoding_Int88to88), "Byter_RegisterEncoding_Int88to8888！")]
    Int88to88 = BooleanProtocolInfo.ModbusMacros_Int88to88,    // 01)Int88to88 型態, 03
}

/// <summary>
/// 指示 Modbus Message 接收及回覆的大小端
/// </summary>
public enum ModbusMacrosRegisterEncoding
{
    /// <summary>
    /// These members carry no explicit values, so BIG_ENDIAN is 0, LITTLE_ENDIAN 1 and ENCODING 2.
    /// Reordering them changes their numeric values.
    /// </summary>
    BIG_ENDIAN,
    LITTLE_ENDIAN,
    ENCODING
}

/// <summary>
/// 指示 Modbus Message 接收及回復的格式
/// </summary>
public enum ModbusMacrosRegisterEncoding_Int32
{
    ABCD,
    CDAB
}

/// <summary>
/// 指示 Modbus Message 接收及回復的格式
/// </summary>
public enum ModbusMacrosRegisterEncoding_Int64
{
    ABCDEFGH,
    GHEFCDAB
}

/// <summary>
/// 指示 Modbus Message 接收及回復的格式
/// </summary>
public enum ModbusMacrosRegisterEncoding_Int88to88
{
    /// <summary>
    /// Each member keeps its tag in a System.ComponentModel DescriptionAttribute rather than in
    /// MacrosInterfaceLanguageAttribute.
    /// </summary>
    [Description("Byter_RegisterEncoding_Int88to8888！")]
    Int88to8888,

    [Description("Byter_RegisterEncoding_Int88to7777！")]
    Int88to7777,

    [Description("Byter_RegisterEncoding_Hex！")]
    Hex,
}
