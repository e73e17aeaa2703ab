using ReactiveUI;

namespace CoreBus.ViewModels.Macros.EditMacros;

/// <summary>
/// The slave id that every command of the macro uses instead of its own, when set.
/// </summary>
public sealed class CommonSlaveIdFieldViewModel : ReactiveObject
{
    private bool _useCommonSlaveId;
    private string _commonSlaveId = "01";

    public bool UseCommonSlaveId
    {
        get => _useCommonSlaveId;
        set => this.RaiseAndSetIfChanged(ref _useCommonSlaveId, value);
    }

    /// <summary>
    /// In hex.
    /// </summary>
    public string CommonSlaveId
    {
        get => _commonSlaveId;
        set => this.RaiseAndSetIfChanged(ref _commonSlaveId, value);
    }
}
