/*
 * Edits the first macro in MacrosModbus.json in the settings folder. The constructor loads the
 * file (AppSettings.Read creates it when missing), copies the macro's name and common slave id
 * into fields, and wraps each stored command in a row that calls back into Select, Remove and
 * RunAsync. Edits stay in the view models until Save turns every row back into a command, replaces
 * the macro's data, and rewrites the file. Errors go to Message and are not thrown.
 */
using Core.Models.Settings.DataTypes;
using Core.Models.Settings.FileTypes;
using ReactiveUI;
using ReactiveUI.Primitives;
using System.Collections.ObjectModel;
using System.Globalization;
using ViewModels;
using ViewModels.ModbusClient;

namespace CoreBus.ViewModels.Macros.EditMacros;

/// <summary>
/// The macros editor: the first macro of the macros file (one is created when there is none), its
/// name, common slave id and commands; Save writes the file.
/// </summary>
public sealed class EditMacrosViewModel : ReactiveObject
{
    private readonly ModbusClient_VM _client;
    private readonly MacrosModbus _macros;
    private readonly string _filePath;
    private string _macrosName;
    private ModbusCommandViewModel? _selectedCommand;
    private string _message = "";

    public EditMacrosViewModel(AppSettings settings, ModbusClient_VM client)
    {
        _client = client;
        _filePath = Path.Combine(settings.Folder, "MacrosModbus.json");
        _macros = AppSettings.Read(_filePath, () => new MacrosModbus());
        // The added default macro exists only in memory until Save writes the file.
        if (_macros.Items.Count == 0)
            _macros.Items.Add(new MacrosContent<ModbusAdditionalData, MacrosCommandModbus> { MacrosName = "Макрос 1", AdditionalData = new ModbusAdditionalData { CommonSlaveId = 1 } });

        var macro = _macros.Items[0];
        _macrosName = macro.MacrosName;
        CommonSlaveId.UseCommonSlaveId = macro.AdditionalData.UseCommonSlaveId;
        // Shown as two hex digits, so a stored id of 1 appears as "01" and 255 as "FF".
        CommonSlaveId.CommonSlaveId = macro.AdditionalData.CommonSlaveId.ToString("X2");
        foreach (var command in macro.Commands)
            Commands.Add(new CommandItemViewModel(this, new ModbusCommandViewModel(command)));

        Command_AddCommand = ReactiveCommand.Create(AddCommand);
        Command_Save = ReactiveCommand.Create(Save);
    }

    public string MacrosName
    {
        get => _macrosName;
        set => this.RaiseAndSetIfChanged(ref _macrosName, value);
    }

    public CommonSlaveIdFieldViewModel CommonSlaveId { get; } = new();

    public ObservableCollection<CommandItemViewModel> Commands { get; } = [];

    /// <summary>
    /// The command shown in the ModbusCommand view.
    /// </summary>
    public ModbusCommandViewModel? SelectedCommand
    {
        get => _selectedCommand;
        private set => this.RaiseAndSetIfChanged(ref _selectedCommand, value);
    }

    public string Message
    {
        get => _message;
        private set => this.RaiseAndSetIfChanged(ref _message, value);
    }

    public ReactiveCommand<RxVoid, RxVoid> Command_AddCommand { get; }

    public ReactiveCommand<RxVoid, RxVoid> Command_Save { get; }

    public void Select(CommandItemViewModel item)
    {
        // Clears IsSelected on every other row, so only the edited row is highlighted.
        foreach (var command in Commands)
            command.IsSelected = command == item;
        SelectedCommand = item.Command;
    }

    public void Remove(CommandItemViewModel item)
    {
        Commands.Remove(item);
        // Without this, the command view would keep showing a command that is no longer in the
        // list.
        if (SelectedCommand == item.Command)
            SelectedCommand = null;
    }

    /// <summary>
    /// Runs the command through the Modbus exchange, with the common slave id when it is in force.
    /// </summary>
    public async Task RunAsync(CommandItemViewModel item)
    {
        // ToCommand builds a new command from the current fields. Overriding its SlaveID below
        // therefore changes neither what the row shows nor what Save stores.
        var command = item.Command.ToCommand(out var error);
        if (command == null)
        {
            Message = error;
            return;
        }
        if (CommonSlaveId.UseCommonSlaveId)
        {
            // An unparsable common id stops the run; TryGetCommonSlaveId has already put the
            // reason in Message.
            if (!TryGetCommonSlaveId(out var slaveId))
                return;
            command.Content.SlaveID = slaveId;
        }

        Message = await _client.SendAsync(command.Content);
    }

    private void AddCommand()
    {
        // Names are numbered from the row count, so with two rows the new one is "Команда 3".
        var item = new CommandItemViewModel(this, new ModbusCommandViewModel(new MacrosCommandModbus
        {
            Name = $"Команда {Commands.Count + 1}",
            Content = new ModbusCommandContent { SlaveID = 1, FunctionNumber = 3, NumberOfReadRegisters = 1, CheckSum_IsEnable = true, WriteInfo = new ModbusMacrosWriteInfo() }
        }));
        Commands.Add(item);
        Select(item);
    }

    private void Save()
    {
        var macro = _macros.Items[0];
        // The common id is parsed even when UseCommonSlaveId is off, so an invalid value there
        // blocks saving either way.
        if (!TryGetCommonSlaveId(out var slaveId))
            return;

        List<MacrosCommandModbus> commands = [];
        // All rows are converted before anything changes. The first invalid row aborts the save
        // and leaves the macro and the file untouched.
        foreach (var item in Commands)
        {
            var command = item.Command.ToCommand(out var error);
            if (command == null)
            {
                Message = $"{item.Name}: {error}";
                return;
            }
            commands.Add(command);
        }

        macro.MacrosName = MacrosName;
        macro.AdditionalData = new ModbusAdditionalData { UseCommonSlaveId = CommonSlaveId.UseCommonSlaveId, CommonSlaveId = slaveId };
        macro.Commands = commands;
        // Writes the whole collection, so any macros after the first are kept as they were loaded.
        AppSettings.Write(_filePath, _macros);
        Message = "Сохранено";
    }

    private bool TryGetCommonSlaveId(out byte slaveId)
    {
        // Digits only, with no "0x" prefix: "1F" gives 31, while "100" fails because it exceeds a
        // byte.
        if (byte.TryParse(CommonSlaveId.CommonSlaveId, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out slaveId))
            return true;

        Message = $"Неверный общий ID ведомого: {CommonSlaveId.CommonSlaveId}";
        return false;
    }
}
