/*
 * Code-behind for a macro command item control; it only loads its markup layout.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Media.Imaging;

namespace CoreBus.Base.Views.Macros.EditMacros;

public partial class CommandItem : UserControl
{
    public CommandItem()
    {
        InitializeComponent();
    }
}
