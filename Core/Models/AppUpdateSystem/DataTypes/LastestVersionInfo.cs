/*
 * Holds a version string and one download link each for Windows and Linux. The null! initializers
 * only silence nullable warnings, so each value stays null until it is set.
 */
namespace Core.Models.AppUpdateSystem.DataTypes;

/// <summary>
/// 最新版本資訊
/// </summary>
public class LastestVersionInfo
{
    public string Version { get; set; } = null!;

    public string DownloadLink_Windows { get; set; } = null!;

    public string DownloadLink_Linux { get; set; } = null!;
}
