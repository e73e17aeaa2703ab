using Avalonia.Controls;
using Avalonia.Input.Platform;
using Avalonia.Platform.Storage;
using ViewModels;

namespace CoreBus.Base.Views;

public partial class MainWindow : Window
{
    public MainWindow(AppSettings settings)
    {
        InitializeComponent();
        DataContext = new MainWindow_VM(settings, PickFilesAsync, text => Clipboard!.SetTextAsync(text));
    }

    private async Task<string[]> PickFilesAsync()
    {
        var files = await StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions { Title = "Добавить файлы", AllowMultiple = true });
        return [.. files.Select(file => file.TryGetLocalPath()).OfType<string>()];
    }
}
