using Core.Models.Settings.FileTypes;
using DeviceStandIn;
using ReactiveUI.Primitives;
using System.Text;
using ViewModels;

namespace Tests;

public class NoProtocolTests
{
    /// <summary>
    /// Settings in a folder of their own, their preset pointed at the device.
    /// </summary>
    internal static AppSettings Settings(Device device)
    {
        // Each call gets a new temp subfolder. Only the connection type, IP, serial port and read
        // timeout are copied from the device, so other device settings keep their defaults.
        var settings = new AppSettings(Directory.CreateTempSubdirectory().FullName);
        settings.Device.TypeOfConnection = device.Settings.TypeOfConnection;
        settings.Device.Connection_IP = device.Settings.Connection_IP;
        settings.Device.Connection_SerialPort = device.Settings.Connection_SerialPort;
        settings.Device.TimeoutRead = device.Settings.TimeoutRead;
        return settings;
    }

    internal static async Task Until(Func<bool> condition)
    {
        // Polls up to 250 times, 20 ms apart (about 5 s), then asserts once more, so a condition
        // that is still false fails the test instead of hanging.
        for (var i = 0; i < 250 && !condition(); i++)
            await Task.Delay(20);
        Assert.True(condition());
    }

    [Fact]
    public async Task SendsTextAndHexAndLogsTheEcho()
    {
        await using var device = Device.Tcp(Program.EchoAsync);
        var main = new MainWindow_VM(Settings(device), () => Task.FromResult<string[]>([]), _ => Task.CompletedTask);
        var view = main.NoProtocol;

        // A send before Connect must not throw; it writes a no-connection notice to the log
        // instead.
        await view.Command_Send.Execute().ToTask();
        Assert.Contains("Нет соединения", view.ReceiveLog);

        await main.Command_Connect.Execute().ToTask();
        Assert.True(main.IsConnected);

        view.Message = "Привет";
        view.EnableCR = true;
        view.EnableLF = true;
        // With both flags on, the echo must end in "\r\n", so CR is appended before LF.
        await view.Command_Send.Execute().ToTask();
        await Until(() => view.ReceiveLog.EndsWith("Привет\r\n"));

        // In byte-string mode "41 4a" is parsed as the bytes 0x41 0x4A, which come back as "AJ".
        // Lower-case hex is accepted, and with CR now off only "\n" follows.
        view.IsByteString = true;
        view.EnableCR = false;
        view.Message = "41 4a";
        await view.Command_Send.Execute().ToTask();
        await Until(() => view.ReceiveLog.EndsWith("AJ\n"));

        // 'G' is not a hex digit, so the log reports the string and nothing is echoed.
        view.Message = "4G";
        await view.Command_Send.Execute().ToTask();
        Assert.Contains("[Неверная шестнадцатеричная строка: 4G]", view.ReceiveLog);

        // Text mode encodes the still-set "4G" with the configured encoding, and an unknown name
        // ends the log with an error line.
        main.Settings.Device.GlobalEncoding = "no-such-encoding";
        view.IsByteString = false;
        await view.Command_Send.Execute().ToTask();
        Assert.EndsWith("[Неизвестная кодировка: no-such-encoding]" + Environment.NewLine, view.ReceiveLog);

        await main.Command_Disconnect.Execute().ToTask();
        Assert.False(main.IsConnected);
    }

    [Fact]
    public async Task Files_SendsOneAndRemovesOne()
    {
        await using var device = Device.Tcp(Program.EchoAsync);
        var folder = Directory.CreateTempSubdirectory().FullName;
        var text = Path.Combine(folder, "a.txt");
        var data = Path.Combine(folder, "b.bin");
        File.WriteAllText(text, "file\n");
        File.WriteAllBytes(data, new byte[2048]);
        var main = new MainWindow_VM(Settings(device), () => Task.FromResult<string[]>([text, data]), _ => Task.CompletedTask);
        var view = main.NoProtocol;

        await view.Command_AddFiles.Execute().ToTask();
        Assert.Equal(["a.txt", "b.bin"], view.FileList.Select(file => file.FileName));
        // 5 bytes are shown in bytes, and 2048 bytes as 2 kilobytes.
        Assert.Equal(["5 Б", "2 КБ"], view.FileList.Select(file => file.FileSize));
        // Per-file send stays disabled until a connection is open.
        Assert.False(view.FileList[0].SendFileIsEnabled);

        await main.Command_Connect.Execute().ToTask();
        Assert.True(view.FileList[0].SendFileIsEnabled);
        await view.FileList[0].Command_SendFile.Execute().ToTask();
        // The log must equal exactly the file's content, so nothing is added around a sent file.
        await Until(() => view.ReceiveLog == "file\n");

        await view.FileList[1].Command_RemoveFile.Execute().ToTask();
        Assert.Equal(["a.txt"], view.FileList.Select(file => file.FileName));
        main.Connection.Close();
    }

    [Fact]
    public void Settings_WrittenWithDefaultsAndModeRestored()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var main = new MainWindow_VM(new AppSettings(folder), () => Task.FromResult<string[]>([]), _ => Task.CompletedTask);
        // Building MainWindow_VM writes both JSON files at once.
        Assert.True(File.Exists(Path.Combine(folder, "AppInfo.json")));
        Assert.True(File.Exists(Path.Combine(folder, "Preset.json")));

        // Changing the mode index saves it straight away; the reread below maps index 1 to
        // ModbusClient and keeps the default IP.
        main.SelectedModeIndex = 1;

        var restored = new AppSettings(folder);
        Assert.Equal(AppMode.ModbusClient, restored.Info.SelectedMode);
        Assert.Equal("127.0.0.1", restored.Device.Connection_IP.IP_Address);
    }
}
