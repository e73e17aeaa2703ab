/*
 * Code-behind that only loads the settings window's XAML; whoever opens the window sets its
 * DataContext.
 */
using Avalonia.Controls;

namespace CoreBus.Base.Views.Settings;

public partial class SettingsWindow : Window
{
    public SettingsWindow()
    {
        InitializeComponent();
    }
}
