/*
 * Keeps the raw bytes of the last request and reply and lists them side by side as numbered hex
 * rows. Each side can be copied as space-separated hex. The copy commands read the fields when
 * they run, so they copy whatever Show stored last.
 */
using ReactiveUI;
using ReactiveUI.Primitives;
using System.Collections.ObjectModel;

namespace ViewModels.ModbusClient.ModbusRepresentations;

/// <summary>
/// The last request and its reply, byte by byte.
/// </summary>
public sealed class LastRequest_VM : ReactiveObject
{
    private byte[] _request = [];
    private byte[] _response = [];

    public LastRequest_VM(Func<string, Task> copy)
    {
        Command_Copy_Request = ReactiveCommand.CreateFromTask(() => copy(string.Join(" ", _request.Select(b => b.ToString("X2")))));
        Command_Copy_Response = ReactiveCommand.CreateFromTask(() => copy(string.Join(" ", _response.Select(b => b.ToString("X2")))));
    }

    public ObservableCollection<RequestResponseField_ItemData> RequestResponseItems { get; } = [];

    public ReactiveCommand<RxVoid, RxVoid> Command_Copy_Request { get; }

    public ReactiveCommand<RxVoid, RxVoid> Command_Copy_Response { get; }

    public void Show(byte[] request, byte[] response)
    {
        _request = request;
        _response = response;
        RequestResponseItems.Clear();
        // Rows run to the longer array and the shorter side gets empty cells, so an 8-byte request
        // with no reply gives 8 rows with empty reply cells.
        for (var i = 0; i < Math.Max(request.Length, response.Length); i++)
            RequestResponseItems.Add(new RequestResponseField_ItemData(i + 1, i < request.Length ? request[i].ToString("X2") : "", i < response.Length ? response[i].ToString("X2") : ""));
    }
}

public sealed record RequestResponseField_ItemData(int ItemNumber, string RequestData, string ResponseData);
