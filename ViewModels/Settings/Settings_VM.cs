using ReactiveUI;
using ReactiveUI.Primitives;
using System.Text;

namespace ViewModels.Settings;

/// <summary>
/// The settings window: the Modbus tab's write and read timeouts and the no-protocol tab's
/// encoding, saved to the preset. The connection and the no-protocol mode read them from the
/// preset at their next opening or request.
/// </summary>
public sealed class Settings_VM : ReactiveObject
{
    private readonly AppSettings _settings;
    private string _timeoutWrite;
    private string _timeoutRead;
    private string? _selectedEncoding;
    private string _message = "";

    public Settings_VM(AppSettings settings)
    {
        _settings = settings;
        _timeoutWrite = settings.Device.TimeoutWrite;
        _timeoutRead = settings.Device.TimeoutRead;
        _selectedEncoding = settings.Device.GlobalEncoding;
        Command_Save = ReactiveCommand.Create(Save);
    }

    public string TimeoutWrite
    {
        get => _timeoutWrite;
        set => this.RaiseAndSetIfChanged(ref _timeoutWrite, value);
    }

    public string TimeoutRead
    {
        get => _timeoutRead;
        set => this.RaiseAndSetIfChanged(ref _timeoutRead, value);
    }

    /// <summary>
    /// The encodings that the runtime has, which MacrosEncode accepts.
    /// </summary>
    public string[] Encodings { get; } = [.. Encoding.GetEncodings().Select(encoding => encoding.Name)];

    public string? SelectedEncoding
    {
        get => _selectedEncoding;
        set => this.RaiseAndSetIfChanged(ref _selectedEncoding, value);
    }

    public string Message
    {
        get => _message;
        private set => this.RaiseAndSetIfChanged(ref _message, value);
    }

    public ReactiveCommand<RxVoid, RxVoid> Command_Save { get; }

    private void Save()
    {
        if (!int.TryParse(TimeoutWrite, out var write) || write <= 0)
            Message = $"Тайм-аут записи должен быть положительным числом: {TimeoutWrite}";
        else if (!int.TryParse(TimeoutRead, out var read) || read <= 0)
            Message = $"Тайм-аут чтения должен быть положительным числом: {TimeoutRead}";
        else
        {
            _settings.Device.TimeoutWrite = write.ToString();
            _settings.Device.TimeoutRead = read.ToString();
            _settings.Device.GlobalEncoding = SelectedEncoding ?? _settings.Device.GlobalEncoding;
            _settings.SaveDevice();
            Message = "Сохранено";
        }
    }
}
