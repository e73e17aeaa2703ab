using ReactiveUI;

namespace ViewModels;

public abstract class ViewModelBase : ReactiveObject
{
    private readonly SynchronizationContext? _ui = SynchronizationContext.Current;

    /// <summary>
    /// Runs the action on the thread that created the view model (the UI thread), for events that
    /// the connection raises on its receiving thread.
    /// </summary>
    protected void OnUi(Action action)
    {
        if (_ui == null)
            action();
        else
            _ui.Post(_ => action(), null);
    }
}
