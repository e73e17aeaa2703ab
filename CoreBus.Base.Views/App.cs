/*
 * Sets up the application: the dark theme variant, the Fluent theme, Material icon styles, the
 * dark resource dictionary and then each AppDesign style set, all in a fixed order. Every
 * ControlStyles factory receives the one root service provider. Once the framework is ready, a
 * desktop run gets a MainWindow built from settings in the default folder.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;
using Avalonia.Themes.Fluent;
using CompiledAvaloniaXaml;
using Material.Icons.Avalonia;
using ViewModels;

namespace CoreBus.Base.Views;

/// <summary>
/// Fluent in its dark variant, the dark theme's resources and the control styles of AppDesign.
/// </summary>
public sealed class App : Application
{
    /// <summary>
    /// Built once with no parent provider and passed to every ControlStyles factory call.
    /// </summary>
    private static readonly IServiceProvider Services = XamlIlRuntimeHelpers.CreateRootServiceProviderV3(null);

    /// <summary>
    /// LogFieldStyles styles every TextBox in its scope, so it goes on the receive log only.
    /// </summary>
    public static Styles LogFieldStyles => ControlStyles.CreateLogFieldStyles(Services);

    public override void Initialize()
    {
        RequestedThemeVariant = ThemeVariant.Dark;
        // Styles added later take precedence when they set the same property, so the AppDesign
        // sets below override Fluent wherever both match.
        Styles.Add(new FluentTheme());
        Styles.Add(new MaterialIconStyles(null));
        // Merges the brushes into the application resources, so dynamic keys such as
        // Switcher_Color_Checked and TX_RX_Field_Background resolve for every window.
        Resources.MergedDictionaries.Add(ControlStyles.CreateDarkTheme(Services));
        Styles.Add(ControlStyles.CreateAllButtonStyles(Services));
        Styles.Add(ControlStyles.CreateCloseAppButtonStyles(Services));
        Styles.Add(ControlStyles.CreateAppFieldStyles(Services));
        Styles.Add(ControlStyles.CreateButtonStyles(Services));
        Styles.Add(ControlStyles.CreateCheckBoxStyles(Services));
        Styles.Add(ControlStyles.CreateRadioButtonStyles(Services));
        Styles.Add(ControlStyles.CreateSelectableTextBlockStyles(Services));
        Styles.Add(ControlStyles.CreateTabItemStyles(Services));
        Styles.Add(ControlStyles.CreateTextBlockStyles(Services));
        Styles.Add(ControlStyles.CreateToggleSwitchStyles(Services));
        Styles.Add(ControlStyles.CreateTxRxFieldStyles(Services));
        Styles.Add(ControlStyles.CreateMenuToolButtonStyles(Services));
    }

    public override void OnFrameworkInitializationCompleted()
    {
        // Only the classic desktop lifetime gets a main window here; other lifetimes get none.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            desktop.MainWindow = new MainWindow(new AppSettings(AppSettings.DefaultFolder));

        // The base call runs after MainWindow has been assigned.
        base.OnFrameworkInitializationCompleted();
    }
}
