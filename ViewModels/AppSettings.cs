/*
 * Loads and saves the application's JSON settings in one folder, creating the folder and any
 * missing file with default values. The constructor reads AppInfo first and then the device preset
 * named by it; SaveInfo and SaveDevice write the current objects back. Read and Write are public
 * and static, so other view models use the same load-or-create and indented-write logic for their
 * own files.
 */
using Core.Models.Connection;
using Core.Models.Settings;
using Core.Models.Settings.FileTypes;
using System.Text.Json;

namespace ViewModels;

/// <summary>
/// The settings files, JSON through SerializerContext.Default, in one folder: AppInfo.json and the
/// preset that it names (a DeviceData). Missing files are written with defaults.
/// </summary>
public sealed class AppSettings
{
    public AppSettings(string folder)
    {
        Folder = folder;
        Directory.CreateDirectory(folder);
        // This must come before reading Device, because PresetPath is built from
        // Info.SelectedPresetFileName; with the default the preset is Folder/Preset.json.
        Info = Read(InfoPath, () => new AppInfo { SelectedPresetFileName = "Preset", ThemeName = AppTheme.Dark, SelectedMode = AppMode.NoProtocol });
        Device = Read(PresetPath, () => new DeviceData
        {
            TypeOfConnection = ConnectionType.Ethernet,
            Connection_IP = new IP_Info { IP_Address = "127.0.0.1", Port = "5020" },
            Connection_SerialPort = new SerialPort_Info { Port = "/tmp/ttyV0", BaudRate = "9600", BaudRate_Custom = "", Parity = "None", DataBits = "8", StopBits = "One" },
            GlobalEncoding = "utf-8",
            TimeoutWrite = "1000",
            TimeoutRead = "1000",
            FloatNumberFormat = ""
        });
    }

    /// <summary>
    /// The folder beside the program.
    /// </summary>
    public static string DefaultFolder => Path.Combine(AppContext.BaseDirectory, "Settings");

    public string Folder { get; }

    public AppInfo Info { get; }

    public DeviceData Device { get; }

    public string InfoPath => Path.Combine(Folder, "AppInfo.json");

    public string PresetPath => Path.Combine(Folder, Info.SelectedPresetFileName + ".json");

    public void SaveInfo() => Write(InfoPath, Info);

    public void SaveDevice() => Write(PresetPath, Device);

    public static T Read<T>(string path, Func<T> create)
    {
        if (File.Exists(path))
            return (T)JsonSerializer.Deserialize(File.ReadAllText(path), typeof(T), SerializerContext.Default)!;

        // A missing file is written at once, so the next start reads these defaults from disk
        // instead of calling create again.
        var value = create();
        Write(path, value);
        return value;
    }

    public static void Write<T>(string path, T value)
    {
        // File.Create replaces any existing content. The using declarations dispose the writer
        // before the stream, so the JSON is flushed into the file before it closes.
        using var stream = File.Create(path);
        using var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true });
        JsonSerializer.Serialize(writer, value, typeof(T), SerializerContext.Default);
    }
}
