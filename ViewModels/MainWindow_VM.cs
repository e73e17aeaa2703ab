/*
 * Holds the main window's connection state and status line, and shares one DeviceConnection with
 * both modes. The constructor passes that connection to the no-protocol and Modbus client view
 * models, and the Modbus one reports through a callback that sets Message. Connect opens the
 * connection with the preset's device settings. Disconnect and the connection's Closed event both
 * clear IsConnected; the Closed handler runs through OnUi so it reaches the UI thread. Setting
 * IsConnected also turns on or off the send button of each file already in the no-protocol list.
 */
using Core.Models.Connection;
using Core.Models.Settings.FileTypes;
using ReactiveUI;
using ReactiveUI.Primitives;
using ViewModels.ModbusClient;
using ViewModels.NoProtocol;

namespace ViewModels;

/// <summary>
/// The main window: the connection that the preset names, its state, a message line and the modes.
/// </summary>
public sealed class MainWindow_VM : ViewModelBase
{
    private bool _isConnected;
    private string _message = "";

    public MainWindow_VM(AppSettings settings, Func<Task<string[]>> pickFiles, Func<string, Task> copy)
    {
        Settings = settings;
        // Connection already exists here because auto-property initializers run before the
        // constructor body, so both modes get the same instance.
        NoProtocol = new NoProtocol_VM(Connection, settings, pickFiles);
        ModbusClient = new ModbusClient_VM(Connection, message => Message = message, copy);
        Command_Connect = ReactiveCommand.CreateFromTask(ConnectAsync);
        Command_Disconnect = ReactiveCommand.Create(() =>
        {
            Connection.Close();
            IsConnected = false;
        });
        Connection.Closed += () => OnUi(() =>
        {
            IsConnected = false;
            Message = "Соединение закрыто";
        });
    }

    public AppSettings Settings { get; }

    public DeviceConnection Connection { get; } = new();

    public NoProtocol_VM NoProtocol { get; }

    public ModbusClient_VM ModbusClient { get; }

    public ReactiveCommand<RxVoid, RxVoid> Command_Connect { get; }

    public ReactiveCommand<RxVoid, RxVoid> Command_Disconnect { get; }

    public bool IsConnected
    {
        get => _isConnected;
        private set
        {
            this.RaiseAndSetIfChanged(ref _isConnected, value);
            // Only files already in the list are updated here; a file added later takes its flag
            // from the connection when it is added.
            foreach (var file in NoProtocol.FileList)
                file.SendFileIsEnabled = value;
        }
    }

    public string ConnectionString => Settings.Device.TypeOfConnection == ConnectionType.SerialPort
        ? $"{Settings.Device.Connection_SerialPort.Port} ({Settings.Device.Connection_SerialPort.BaudRate})"
        : $"{Settings.Device.Connection_IP.IP_Address}:{Settings.Device.Connection_IP.Port}";

    public string Message
    {
        get => _message;
        set => this.RaiseAndSetIfChanged(ref _message, value);
    }

    /// <summary>
    /// The selected mode's tab, saved on change.
    /// </summary>
    public int SelectedModeIndex
    {
        get => (int)Settings.Info.SelectedMode;
        set
        {
            Settings.Info.SelectedMode = (AppMode)value;
            Settings.SaveInfo();
            this.RaisePropertyChanged();
        }
    }

    private async Task ConnectAsync()
    {
        try
        {
            await Connection.OpenAsync(Settings.Device);
            IsConnected = true;
            Message = $"Подключено: {ConnectionString}";
        }
        catch (Exception exception)
        {
            // After a failed open the connection is closed again and IsConnected is not set, so
            // the message carries the reason and the target from ConnectionString.
            Connection.Close();
            Message = $"Не удалось подключиться к {ConnectionString}: {exception.Message}";
        }
    }
}
