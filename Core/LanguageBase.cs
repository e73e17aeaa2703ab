namespace Core;

/// <summary>
/// 語言表的基底: 以鍵查詢文字.
/// </summary>
public abstract class LanguageBase
{
    public abstract Dictionary<string, string> Dict { get; }
}
