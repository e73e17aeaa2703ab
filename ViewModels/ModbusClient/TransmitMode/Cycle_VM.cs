/*
 * Repeats one read. RunAsync checks the fields and the period, then sends, waits the period and
 * loops while the connection stays open. Stop cancels the token that the wait uses.
 */
using ReactiveUI;
using ReactiveUI.Primitives;

namespace ViewModels.ModbusClient.TransmitMode;

/// <summary>
/// The same read (01-04) repeated at a period until Stop or disconnection.
/// </summary>
public sealed class Cycle_VM : TransmitMode_VM
{
    private string _period = "1000";
    private CancellationTokenSource? _stop;

    public Cycle_VM(ModbusClient_VM client) : base(client)
    {
        Command_Start = ReactiveCommand.CreateFromTask(RunAsync);
        Command_Stop = ReactiveCommand.Create(() => _stop?.Cancel());
    }

    /// <summary>
    /// Only the first four names, functions 01 to 04, so a cycle can only read.
    /// </summary>
    public string[] ReadFunctions { get; } = Functions[..4];

    /// <summary>
    /// Milliseconds between two requests.
    /// </summary>
    public string Period
    {
        get => _period;
        set => this.RaiseAndSetIfChanged(ref _period, value);
    }

    public ReactiveCommand<RxVoid, RxVoid> Command_Start { get; }

    public ReactiveCommand<RxVoid, RxVoid> Command_Stop { get; }

    private async Task RunAsync()
    {
        // The command is built once, with CRC on, so edits made during a cycle apply only at the
        // next Start.
        var command = CreateCommand(true);
        if (command == null)
            return;
        if (!int.TryParse(Period, out var period) || period < 1)
        {
            Client.ShowMessage($"Неверный период: {Period}");
            return;
        }

        // Cancelling ends only the wait, so a request already sent finishes first; the
        // OperationCanceledException from Task.Delay is caught below to end the loop.
        using var stop = _stop = new CancellationTokenSource();
        try
        {
            do
            {
                await Client.SendAsync(command);
                await Task.Delay(period, stop.Token);
            }
            while (Client.Connection.IsConnected);
        }
        catch (OperationCanceledException)
        {
        }
    }
}
