/*
 * Builds Avalonia styles in code for small square window-chrome buttons, keyed by a style class.
 * Each button class has two public methods: Populate appends its style to a caller's Styles
 * collection, and Create wraps that call in a new collection. Both button classes go through
 * CreateWindowChromeButtonStyle and differ only in the class name and the three background
 * resource keys for the normal, pointer-over and pressed states.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Styling;
using Material.Icons.Avalonia;

namespace CompiledAvaloniaXaml
{
    public partial class ControlStyles
    {
        /// <summary>
        /// Appends one style that matches Buttons with the class WindowChromeButton_All and uses
        /// the minimize-app color resources.
        /// </summary>
        public static void PopulateAllButtonStyles(IServiceProvider serviceProvider, Styles styles)
        {
            styles.Add(CreateWindowChromeButtonStyle(
                "WindowChromeButton_All",
                "WindowChrome_Color_MinimizeApp_Background",
                "WindowChrome_Color_MinimizeApp_MouseOver_Background",
                "WindowChrome_Color_MinimizeApp_Pressed_Background"));
        }

        /// <summary>
        /// Returns a new Styles that holds only the style PopulateAllButtonStyles adds.
        /// </summary>
        public static Styles CreateAllButtonStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateAllButtonStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Same shape as the All variant, but for the class WindowChromeButton_CloseApp with the
        /// close-app colors.
        /// </summary>
        public static void PopulateCloseAppButtonStyles(IServiceProvider serviceProvider, Styles styles)
        {
            styles.Add(CreateWindowChromeButtonStyle(
                "WindowChromeButton_CloseApp",
                "WindowChrome_Color_CloseApp_Background",
                "WindowChrome_Color_CloseApp_MouseOver_Background",
                "WindowChrome_Color_CloseApp_Pressed_Background"));
        }

        public static Styles CreateCloseAppButtonStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateCloseAppButtonStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Each call builds a new Style tree, so the two button classes share no Style objects.
        /// </summary>
        private static Style CreateWindowChromeButtonStyle(string className, string backgroundKey, string pointerOverBackgroundKey, string pressedBackgroundKey)
        {
            Style buttonStyle = new Style
            {
                Selector = Selectors.Class(Selectors.OfType(null, typeof(Button)), className)
            };
            // A dynamic resource is looked up from the styled control, so a theme that swaps this
            // key's value recolors the button.
            buttonStyle.Setters.Add(new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension(backgroundKey)));
            // With the width below, every chrome button is a fixed 25 by 25 square.
            buttonStyle.Setters.Add(new Setter(Layoutable.HeightProperty, 25d));
            buttonStyle.Setters.Add(new Setter(Layoutable.WidthProperty, 25d));
            buttonStyle.Setters.Add(new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(0d, 0d, 0d, 0d)));
            buttonStyle.Setters.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1d, 1d, 1d, 1d)));
            buttonStyle.Setters.Add(new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right));
            buttonStyle.Setters.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch));

            Style pointerOverStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":pointerover")), typeof(ContentPresenter))
            };
            pointerOverStyle.Setters.Add(new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension(pointerOverBackgroundKey)));
            buttonStyle.Children.Add(pointerOverStyle);

            Style pressedStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":pressed")), typeof(ContentPresenter))
            };
            pressedStyle.Setters.Add(new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension(pressedBackgroundKey)));
            buttonStyle.Children.Add(pressedStyle);

            Style iconStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Descendant(Selectors.Nesting(null)), typeof(MaterialIcon))
            };
            iconStyle.Setters.Add(new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("WindowChrome_Color_Button_Foreground")));
            iconStyle.Setters.Add(new Setter(Layoutable.HeightProperty, 20d));
            iconStyle.Setters.Add(new Setter(Layoutable.WidthProperty, 20d));
            buttonStyle.Children.Add(iconStyle);

            return buttonStyle;
        }
    }
}
