/*
 * Sends text, hex or file bytes over the shared connection and appends what comes back to
 * ReceiveLog. Send copies the fields into NoProtocolCommandContent, which produces the bytes;
 * files send their contents through SendBytes. Received bytes come through DataReceived and are
 * posted to the UI thread. They are decoded with a decoder kept across reads and rebuilt when the
 * preset's encoding changes. Send errors, bad hex and unknown encodings become bracketed lines in
 * the same log.
 */
using Core;
using Core.Models.Connection;
using Core.Models.Settings.FileTypes;
using ReactiveUI;
using ReactiveUI.Primitives;
using System.Collections.ObjectModel;
using System.Text;

namespace ViewModels.NoProtocol;

/// <summary>
/// No-protocol mode: sends a message as text in the preset's encoding or as hex bytes, with CR
/// and/or LF, or a file; what the device sends back is decoded into the log.
/// </summary>
public sealed class NoProtocol_VM : ViewModelBase
{
    private readonly DeviceConnection _connection;
    private readonly AppSettings _settings;
    private Decoder? _decoder;
    /// <summary>
    /// The encoding name that _decoder was built for; it stays null until the first receive, which
    /// makes Receive build the decoder.
    /// </summary>
    private string? _decoderEncoding;
    private string _message = "";
    private bool _enableCR;
    private bool _enableLF;
    private bool _isByteString;
    private string _receiveLog = "";

    public NoProtocol_VM(DeviceConnection connection, AppSettings settings, Func<Task<string[]>> pickFiles)
    {
        _connection = connection;
        _settings = settings;
        Command_Send = ReactiveCommand.Create(Send);
        Command_AddFiles = ReactiveCommand.CreateFromTask(async () =>
        {
            foreach (var path in await pickFiles())
                FileList.Add(new FileItem(this, path) { SendFileIsEnabled = _connection.IsConnected });
        });
        // OnUi posts Receive to the creating thread, so the log and the decoder are used from one
        // thread.
        connection.DataReceived += bytes => OnUi(() => Receive(bytes));
    }

    public string Message
    {
        get => _message;
        set => this.RaiseAndSetIfChanged(ref _message, value);
    }

    public bool EnableCR
    {
        get => _enableCR;
        set => this.RaiseAndSetIfChanged(ref _enableCR, value);
    }

    public bool EnableLF
    {
        get => _enableLF;
        set => this.RaiseAndSetIfChanged(ref _enableLF, value);
    }

    public bool IsByteString
    {
        get => _isByteString;
        set => this.RaiseAndSetIfChanged(ref _isByteString, value);
    }

    public string ReceiveLog
    {
        get => _receiveLog;
        private set => this.RaiseAndSetIfChanged(ref _receiveLog, value);
    }

    public ObservableCollection<FileItem> FileList { get; } = [];

    public ReactiveCommand<RxVoid, RxVoid> Command_Send { get; }

    public ReactiveCommand<RxVoid, RxVoid> Command_AddFiles { get; }

    private void Send()
    {
        var content = new NoProtocolCommandContent
        {
            Message = Message,
            EnableCR = EnableCR,
            EnableLF = EnableLF,
            IsByteString = IsByteString,
            MacrosEncoding = _settings.Device.GlobalEncoding
        };

        // In text mode the message is encoded once here only to test the encoding; a null result
        // stops the send with a log line.
        if (!IsByteString && "Value".MacrosEncode(Message, content.MacrosEncoding) == null)
        {
            Log($"Неизвестная кодировка: {content.MacrosEncoding}");
            return;
        }

        try
        {
            SendBytes([.. content.SendBytes]);
        }
        catch (FormatException)
        {
            Log($"Неверная шестнадцатеричная строка: {Message}");
        }
    }

    /// <summary>
    /// Sends the bytes, or puts the reason in the log when they can't be sent.
    /// </summary>
    internal void SendBytes(byte[] bytes)
    {
        try
        {
            _connection.Send(bytes);
        }
        catch (Exception exception)
        {
            Log(exception.Message);
        }
    }

    private void Receive(byte[] bytes)
    {
        try
        {
            if (_decoderEncoding != _settings.Device.GlobalEncoding)
            {
                // A decoder keeps a character split between two reads until its second part comes.
                _decoder = Encoding.GetEncoding(_settings.Device.GlobalEncoding).GetDecoder();
                _decoderEncoding = _settings.Device.GlobalEncoding;
            }
            // With flush false, an incomplete trailing character stays in the decoder. For
            // example, if a UTF-8 read ends after C3, no char comes out until A9 arrives in the
            // next read.
            var chars = new char[_decoder!.GetCharCount(bytes, false)];
            _decoder.GetChars(bytes, chars, false);
            ReceiveLog += new string(chars);
        }
        catch (ArgumentException)
        {
            // The decoder and its recorded name are left unchanged, so the next read tries the
            // encoding again.
            Log($"Неизвестная кодировка: {_settings.Device.GlobalEncoding}");
        }
    }

    /// <summary>
    /// Messages are wrapped in brackets and end with a newline, while device text is appended as it
    /// comes.
    /// </summary>
    private void Log(string line) => ReceiveLog += $"[{line}]{Environment.NewLine}";
}
