/*
 * Macro editing window with custom chrome: dragging the chrome moves it, a button closes it, and a
 * static property exposes it.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using CoreBus.ViewModels.Macros.EditMacros;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace CoreBus.Base.Views.Macros.EditMacros;

public partial class EditMacrosWindow : Window
{
    /// <summary>
    /// Set by each constructor call, so it holds the most recently created window.
    /// </summary>
    public static EditMacrosWindow Instance { get; private set; }
    public EditMacrosWindow()
    {
        InitializeComponent();

        Instance = this;
    }

    private void Chrome_PointerPressed(object? sender, PointerPressedEventArgs e)
    {
        BeginMoveDrag(e);
    }

    private void Button_Close_Click(object? sender, RoutedEventArgs e)
    {
        Close();
    }
}
