/*
 * Supplies the Simplified Chinese text for the program's message keys by overriding LanguageBase's
 * Dict. Its 18 keys are the same as those of the Traditional Chinese dictionary.
 */
namespace Core;

/// <summary>
/// Entries with { 0 }, { 1 } and { 2 } carry numbered slots for values. The two JSON error entries
/// end at "Error Code = ", so the code itself goes after them.
/// </summary>
public sealed class I18n_zhCN : LanguageBase
{
    /// <summary>
    /// The collection initializer calls Add for each entry, so a repeated key throws when an
    /// instance is created. The get-only auto-property hands back the same dictionary on every read
    /// of that instance.
    /// </summary>
    public override Dictionary<string, string> Dict { get; } = new()
    {
        // [0] Language Setting
        { "LanguageSetting", "语言设置" },
        { "TraditionalChinese", "中文 - 正体" },
        { "SimplifiedChinese", "中文 - 简体" },
        { "English", "English" },

        // [1] FolderHelper Class
        { "ProgramPathError", "程序本体文件所在路径有问题，请查询详细事件报告文件" },
        { "SettingFilesFolderNotFound", "找不到设置文件夹，已重新创建，原来的文件夹已重命名，请从文件夹找回遗失的文件。" },
        { "FileIsNotWork", "没有发现启动文件，请检查启动文件是否存在（应容纳在 LocalStorage 文件夹中）。" },
        { "CommandFilesFolderNotFound", "找不到指令集文件，已重新创建，原来的文件夹已重命名，请从文件夹找回遗失的文件。" },
        { "SerialPortFilesFolderNotFound", "找不到设置文件夹，已重新创建，原来的文件夹已重命名，请从文件夹找回遗失的文件。" },
        { "SystemFilesFolderNotFound", "找不到系统文件夹，已继续运行。" },
        { "SystemFilesFolder_ExceptionCatch", "发生错误，无法得知问题的情境下完成" },

        // [2] JSON_SaveAndResolve Class
        { "JSON_Resolve_ErrorCode", "发生错误（JSON - Resolve），请通知开发人员 | Error Code = " },
        { "JSON_Save_ErrorCode", "发生错误（JSON - Save），请通知开发人员。 | Error Code = " },

        // [3] SerialPortManage Properties
        { "GetArray_PortName_Error", "无法取得 COM PORT PortName 信息" },

        // [SerialPortManage] Open_Connection_Port, [3] SerialPortManage
        { "PortIsClose_ByNoResponse", "COM PORT { 0 } 因为 { 1 }ms 仍无数据响应而关闭。" },
        { "Open_ConnectionPort_Success", "开启 COM PORT { 0 } 成功" },

        // [SerialPortManage] Close_Connection_Port & [SerialPortManage] [SerialPortManage] Received_SerialData & ClearSerialPortReceiveCache & [SerialPortManage] WaitForResponses
        { "Delegate_OnClose", "尝试关闭 COM PORT { 0 } 信号脚位" },

        // [SerialPortManage] Close_Connection_Port & [SerialPortManage] [SerialPortManage] Received_SerialData & ClearSerialPortReceiveCache
        { "ClosePort_Failed", "关闭 COM PORT { 0 } 信号脚位 { 1 } 失败，原因是：{ 2 }。" }
    };
}
