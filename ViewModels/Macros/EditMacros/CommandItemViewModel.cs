/*
 * Wraps one macro command as a list row. Name reads and writes through to the wrapped
 * ModbusCommandViewModel, and each button command calls back into the owning EditMacrosViewModel
 * with this row.
 */
using ReactiveUI;
using ReactiveUI.Primitives;

namespace CoreBus.ViewModels.Macros.EditMacros;

/// <summary>
/// One row of the macro's commands: its name, and buttons that run, edit or remove it.
/// </summary>
public sealed class CommandItemViewModel : ReactiveObject
{
    private bool _isSelected;

    public CommandItemViewModel(EditMacrosViewModel owner, ModbusCommandViewModel command)
    {
        Command = command;
        // Relays the command's Name changes, so a view bound to the row's Name updates when the
        // name is edited in the command view.
        command.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ModbusCommandViewModel.Name))
                this.RaisePropertyChanged(nameof(Name));
        };
        RunCommand = ReactiveCommand.CreateFromTask(() => owner.RunAsync(this));
        EditCommand = ReactiveCommand.Create(() => owner.Select(this));
        RemoveCommand = ReactiveCommand.Create(() => owner.Remove(this));
    }

    public ModbusCommandViewModel Command { get; }

    public string Name
    {
        get => Command.Name;
        set => Command.Name = value;
    }

    /// <summary>
    /// Set by the owner's Select, which keeps only one row selected.
    /// </summary>
    public bool IsSelected
    {
        get => _isSelected;
        set => this.RaiseAndSetIfChanged(ref _isSelected, value);
    }

    public ReactiveCommand<RxVoid, RxVoid> RunCommand { get; }

    public ReactiveCommand<RxVoid, RxVoid> EditCommand { get; }

    public ReactiveCommand<RxVoid, RxVoid> RemoveCommand { get; }
}
