namespace Core.Models.Settings.FileTypes;

/// <summary>
/// 應用程式主題
/// </summary>
public enum AppTheme
{
    Dark
}
