/*
 * Checks the compiled dark theme and control styles in a headless Avalonia application. The theme
 * dictionary is built straight through the XAML runtime's root service provider, and the styles
 * are then attached to a shown window, so their values resolve through the same resource lookup a
 * window uses at run time.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using CompiledAvaloniaXaml;

[assembly: AvaloniaTestApplication(typeof(Tests.AppDesignTests))]

namespace Tests;

public class AppDesignTests
{
    /// <summary>
    /// The assembly attribute above registers this as the headless test application; it configures
    /// a bare Application, so every brush the tests see comes from the dictionaries and styles the
    /// tests add themselves.
    /// </summary>
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<Application>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

    [AvaloniaFact]
    public void DarkTheme_ResolvesEveryKeyToABrush()
    {
        var theme = ControlStyles.CreateDarkTheme(XamlIlRuntimeHelpers.CreateRootServiceProviderV3(null));

        // The count fixes the theme at 65 keys, so adding or removing a theme key means updating
        // this number.
        Assert.Equal(65, theme.Keys.Count);
        foreach (var key in theme.Keys)
        {
            Assert.True(theme.TryGetResource(key, null, out var value));
            Assert.IsAssignableFrom<ISolidColorBrush>(value);
        }
    }

    [AvaloniaFact]
    public void Styles_TakeTheirValuesFromTheTheme()
    {
        var services = XamlIlRuntimeHelpers.CreateRootServiceProviderV3(null);
        var text = new TextBlock { Text = "A" };
        var button = new Button { Content = "B" };
        var window = new Window { Content = new StackPanel { Children = { text, button } } };
        window.Resources.MergedDictionaries.Add(ControlStyles.CreateDarkTheme(services));
        window.Styles.Add(ControlStyles.CreateTextBlockStyles(services));
        window.Styles.Add(ControlStyles.CreateButtonStyles(services));
        window.Show();

        Assert.True(window.TryFindResource("App_Color_Text", out var textBrush));
        // Colors are compared instead of brush objects, so the check holds even when the style
        // hands out a different brush instance of the same color.
        Assert.Equal(((ISolidColorBrush)textBrush!).Color, ((ISolidColorBrush)text.Foreground!).Color);
        Assert.True(window.TryFindResource("Button_Color_Enabled_Background", out var buttonBrush));
        Assert.Equal(((ISolidColorBrush)buttonBrush!).Color, ((ISolidColorBrush)button.Background!).Color);
    }
}
