/*
 * Supplies the Traditional Chinese text for the same 18 message keys that I18n_zhCN defines, by
 * overriding LanguageBase's Dict.
 */
namespace Core;

/// <summary>
/// Unlike the Simplified Chinese table, three folder messages here contain an embedded newline
/// escape, so they show on two lines wherever the text is displayed unchanged.
/// </summary>
public sealed class I18n_zhTW : LanguageBase
{
    /// <summary>
    /// Each entry is added through the collection initializer, so a duplicate key throws
    /// ArgumentException when an instance is built. Keeping the keys identical to I18n_zhCN lets
    /// both languages answer the same lookups.
    /// </summary>
    public override Dictionary<string, string> Dict { get; } = new()
    {
        // [0] Language Setting
        { "LanguageSetting", "語言設定" },
        { "TraditionalChinese", "中文 - 正體" },
        { "SimplifiedChinese", "中文 - 簡體" },
        { "English", "English" },

        // [1] FolderHelper Class
        { "ProgramPathError", "程式本體檔案所在路徑有問題, 請查詢詳細事件報告檔案" },
        { "SettingFilesFolderNotFound", "找不到設定值資料夾, 已重新建立.\n原本的資料夾已重新命名, 請由資料夾中找回遺失的檔案." },
        { "FileIsNotWork", "沒有發現啟動檔，請查看啟動檔是否存在(應容納在LocalStorage資料夾中)。" },
        { "CommandFilesFolderNotFound", "找不到指令集檔案, 已重新建立.\n原本的資料夾已重新命名, 請由資料夾中找回遺失的檔案." },
        { "SerialPortFilesFolderNotFound", "找不到設定值資料夾, 已重新建立. \n原本的資料夾已重新命名, 請由資料夾中找回遺失的檔案." },
        { "SystemFilesFolderNotFound", "找不到系統檔案資料夾, 已繼續運行." },
        { "SystemFilesFolder_ExceptionCatch", "發生錯誤, 無法得知問題的情境下完成" },

        // [2] JSON_SaveAndResolve Class
        { "JSON_Resolve_ErrorCode", "發生錯誤(JSON - Resolve)，請通知開發人員 | Error Code = " },
        { "JSON_Save_ErrorCode", "發生錯誤(JSON - Save), 請通知開發人員。 | Error Code = " },

        // [3] SerialPortManage Properties
        { "GetArray_PortName_Error", "無法取得COM PORT PortName資訊"},

        // [SerialPortManage] Open_Connection_Port, [3] SerialPortManage    
        { "PortIsClose_ByNoResponse", "COM PORT { 0 } 因為{ 1 }ms 仍無資料回應而關閉."},
        { "Open_ConnectionPort_Success", "開啟COM PORT { 0 }成功" },

        // [SerialPortManage] Close_Connection_Port & [SerialPortManage] [SerialPortManage] Received_SerialData & ClearSerialPortReceiveCache & [SerialPortManage] WaitForResponses
        { "Delegate_OnClose", "嘗試關閉COM PORT { 0 } 信號腳位" },

        // [SerialPortManage] Close_Connection_Port & [SerialPortManage] [SerialPortManage] Received_SerialData & ClearSerialPortReceiveCache
        { "ClosePort_Failed", "關閉COM PORT { 0 }信號腳位 { 1 } 失敗，原因是：{ 2 }." }
    };
}
