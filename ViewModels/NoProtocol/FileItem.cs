using ReactiveUI;
using ReactiveUI.Primitives;

namespace ViewModels.NoProtocol;

/// <summary>
/// A file in the no-protocol mode's list: its name, type and size, sent or removed by its buttons.
/// </summary>
public sealed class FileItem : ReactiveObject
{
    private bool _sendFileIsEnabled;

    public FileItem(NoProtocol_VM owner, string path)
    {
        var size = new FileInfo(path).Length;
        FileName = Path.GetFileName(path);
        FileType = Path.GetExtension(path).TrimStart('.').ToUpperInvariant();
        FileSize = size < 1024 ? $"{size} Б" : size < 1024 * 1024 ? $"{size / 1024.0:0.#} КБ" : $"{size / (1024.0 * 1024):0.#} МБ";
        Command_SendFile = ReactiveCommand.Create(() => owner.SendBytes(File.ReadAllBytes(path)));
        Command_RemoveFile = ReactiveCommand.Create(() => { owner.FileList.Remove(this); });
    }

    public string FileName { get; }

    public string FileType { get; }

    public string FileSize { get; }

    /// <summary>
    /// True while connected.
    /// </summary>
    public bool SendFileIsEnabled
    {
        get => _sendFileIsEnabled;
        set => this.RaiseAndSetIfChanged(ref _sendFileIsEnabled, value);
    }

    public ReactiveCommand<RxVoid, RxVoid> Command_SendFile { get; }

    public ReactiveCommand<RxVoid, RxVoid> Command_RemoveFile { get; }
}
