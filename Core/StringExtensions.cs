using System.Text;

namespace Core;

public static class StringExtensions
{
    /// <summary>
    /// message 以名稱為 encodingName 的編碼轉為位元組; 執行環境沒有該編碼時回傳 null.
    /// </summary>
    public static byte[]? MacrosEncode(this string value, string message, string encodingName)
    {
        try
        {
            return Encoding.GetEncoding(encodingName).GetBytes(message);
        }
        catch (ArgumentException)
        {
            return null;
        }
    }

    /// <summary>
    /// "0A 1b FF" 形式的十六進位字串轉為位元組; 格式錯誤時擲出 FormatException.
    /// </summary>
    public static byte[] HexStringToBytes(this string hex)
    {
        return Convert.FromHexString(hex.Replace(" ", ""));
    }
}
