/*
 * Saves the read timeout and encoding through the settings view model, reads them back from disk,
 * and checks that a text send uses the saved encoding. The device captures whatever its first read
 * of up to 64 bytes returns.
 */
using ReactiveUI.Primitives;
using ViewModels;
using ViewModels.Settings;

namespace Tests;

public class SettingsTests
{
    [Fact]
    public async Task TimeoutAndEncoding_SavedReadBackAndUsedForSending()
    {
        var received = new TaskCompletionSource<byte[]>();
        await using var device = Device.Tcp(async stream =>
        {
            var buffer = new byte[64];
            received.TrySetResult(buffer[..await stream.ReadAsync(buffer)]);
        });
        var main = new MainWindow_VM(NoProtocolTests.Settings(device), () => Task.FromResult<string[]>([]), _ => Task.CompletedTask);
        var settings = new Settings_VM(main.Settings);
        Assert.Contains("utf-16BE", settings.Encodings);

        // "0" is rejected with a message, and the file on disk keeps its earlier timeout.
        settings.TimeoutRead = "0";
        await settings.Command_Save.Execute().ToTask();
        Assert.Equal("Тайм-аут чтения должен быть положительным числом: 0", settings.Message);
        Assert.NotEqual("0", new AppSettings(main.Settings.Folder).Device.TimeoutRead);

        settings.TimeoutRead = "750";
        settings.SelectedEncoding = "utf-16BE";
        await settings.Command_Save.Execute().ToTask();
        Assert.Equal("Сохранено", settings.Message);
        var saved = new AppSettings(main.Settings.Folder).Device;
        Assert.Equal(("750", "utf-16BE"), (saved.TimeoutRead, saved.GlobalEncoding));

        await main.Command_Connect.Execute().ToTask();
        main.NoProtocol.Message = "AB";
        await main.NoProtocol.Command_Send.Execute().ToTask();
        // "AB" in UTF-16 big-endian is 00 41 00 42, which proves the encoding saved through
        // Settings_VM reached the send without a reload.
        Assert.Equal(new byte[] { 0x00, 0x41, 0x00, 0x42 }, await received.Task.WaitAsync(TimeSpan.FromSeconds(5)));
        main.Connection.Close();
    }
}
