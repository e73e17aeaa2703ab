/*
 * Code-behind for the main window. It creates the main view model and gives it two delegates: one
 * for picking files and one for writing text to the clipboard. It also opens the macro editor and
 * settings windows, giving each the main view model's objects.
 */
using Avalonia.Controls;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using CoreBus.Base.Views.Macros.EditMacros;
using CoreBus.Base.Views.Settings;
using CoreBus.ViewModels.Macros.EditMacros;
using ViewModels;
using ViewModels.Settings;

namespace CoreBus.Base.Views;

public partial class MainWindow : Window
{
    public MainWindow(AppSettings settings)
    {
        InitializeComponent();
        // Clipboard is read only when the delegate runs, not while the window is being
        // constructed, and the ! assumes it is not null at that point.
        DataContext = new MainWindow_VM(settings, PickFilesAsync, text => Clipboard!.SetTextAsync(text));
    }

    /// <summary>
    /// This cast throws if DataContext is ever replaced with an object of another type.
    /// </summary>
    private MainWindow_VM ViewModel => (MainWindow_VM)DataContext!;

    private void Button_Macros_Click(object? sender, RoutedEventArgs e)
    {
        // Every click opens another editor window owned by this one. Each editor shares the main
        // view model's Settings and ModbusClient instances.
        new EditMacrosWindow { DataContext = new EditMacrosViewModel(ViewModel.Settings, ViewModel.ModbusClient) }.Show(this);
    }

    private void Button_Settings_Click(object? sender, RoutedEventArgs e)
    {
        // Each click opens a new settings window owned by this one, and it works on the same
        // Settings object.
        new SettingsWindow { DataContext = new Settings_VM(ViewModel.Settings) }.Show(this);
    }

    private async Task<string[]> PickFilesAsync()
    {
        var files = await StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions { Title = "Добавить файлы", AllowMultiple = true });
        // Files with no local path come back as null from TryGetLocalPath and are dropped by
        // OfType<string>. A cancelled picker yields an empty array.
        return [.. files.Select(file => file.TryGetLocalPath()).OfType<string>()];
    }
}
