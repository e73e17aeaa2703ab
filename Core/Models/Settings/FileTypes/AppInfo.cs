/*
 * Application-level settings: preset file, theme, mode, whether to check for updates at start, and
 * a skipped version, which may be null.
 */
namespace Core.Models.Settings.FileTypes;

/// <summary>
/// 應用程式設定檔
/// </summary>
public class AppInfo
{
    /// <summary>
    /// 選擇的預設檔名稱
    /// </summary>
    public string SelectedPresetFileName { get; set; } = null!;

    public AppTheme ThemeName { get; set; }

    public AppMode SelectedMode { get; set; }

    public bool CheckUpdateAfterStart { get; set; }

    /// <summary>
    /// Nullable, so leaving it null is a valid state.
    /// </summary>
    public string? SkippedAppVersion { get; set; }
}
