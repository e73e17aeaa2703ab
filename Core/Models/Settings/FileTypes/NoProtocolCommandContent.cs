/*
 * Holds one no-protocol command and builds its bytes on demand. SendBytes encodes Message as text
 * or parses it as hex, depending on IsByteString, then appends CR and LF when they are enabled.
 */
using System.Text.Json.Serialization;

namespace Core.Models.Settings.FileTypes;

public partial class NoProtocolCommandContent
{
    /// <summary>
    /// 宏, [Encoding]
    /// </summary>
    public string MacrosEncoding { get; set; } = null!;

    /// <summary>
    /// 訊息 Message 
    /// </summary>
    public string Message { get; set; } = null!;

    /// <summary>
    /// 啟用 C-R, '\r'
    /// </summary>
    public bool EnableCR { get; set; }

    /// <summary>
    /// 啟用 L-F, '\n'
    /// </summary>
    public bool EnableLF { get; set; }

    public bool IsByteString { get; set; }


    /// <summary>
    /// This property is not serialized. Each read builds a new list from the current properties,
    /// and CR comes before LF when both are on.
    /// </summary>
    [JsonIgnore]
    public List<byte> SendBytes
    {
        get
        {
            if (!IsByteString)
            {
                // A null encoding result becomes an empty list, so CR and LF can still be sent on
                // their own.
                var list = ("Value".MacrosEncode(Message, MacrosEncoding) ?? []).ToList();
                if (EnableCR) list.Add((byte)'\r');
                if (EnableLF) list.Add((byte)'\n');

                return list;
            }
            else
            {
                var bytes = Message.HexStringToBytes().ToList();

                if (EnableCR) bytes.Add(0x0D);
                if (EnableLF) bytes.Add(0x0A);

                return bytes;
            }
        }
    }
}
