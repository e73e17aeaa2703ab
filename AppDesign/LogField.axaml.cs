/*
 * Builds two Avalonia style trees in code, one for read-only log text boxes and one for buttons
 * tagged with the "MenuToolButton" class. Each Populate method builds its child state styles
 * first, nests them under a parent style through its Children collection, and appends that parent
 * to the caller's Styles. Each Create method wraps its Populate method to return a fresh
 * collection holding only that one parent style. Colours come from dynamic resource keys, so the
 * look follows whatever resources are in scope when the styles are applied.
 */
namespace CompiledAvaloniaXaml
{
    using System;
    using Avalonia;
    using Avalonia.Controls;
    using Avalonia.Controls.Presenters;
    using Avalonia.Controls.Primitives;
    using Avalonia.Layout;
    using Avalonia.Markup.Xaml.MarkupExtensions;
    using Avalonia.Media;
    using Avalonia.Media.Immutable;
    using Avalonia.Styling;
    using Material.Icons.Avalonia;

    public partial class ControlStyles
    {
        /// <summary>
        /// Appends to the given collection rather than replacing it, so calling it twice on the
        /// same Styles adds two identical TextBox styles.
        /// </summary>
        public static void PopulateLogFieldStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // Nesting() stands for the parent selector once this style sits in
            // textBoxStyle.Children, so it matches the Border inside a hovered TextBox's template,
            // not the TextBox itself.
            Style pointerOverStyle = new Style(x => x.Nesting().Class(":pointerover").Template().OfType<Border>())
            {
                Setters =
                {
                    new Setter(Border.BackgroundProperty, new DynamicResourceExtension("TX_RX_Field_Background")),
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("TX_RX_Field_Foreground")),
                    new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("TX_RX_Field_BorderBrush_MouseOver")),
                    new Setter(Border.CornerRadiusProperty, new CornerRadius(10.0d, 10.0d, 10.0d, 10.0d))
                }
            };

            // Listed after the hover style in Children, so when a box is both hovered and focused
            // this later style takes precedence and the focused border brush shows.
            Style focusStyle = new Style(x => x.Nesting().Class(":focus").Template().OfType<Border>())
            {
                Setters =
                {
                    new Setter(Border.BackgroundProperty, new DynamicResourceExtension("TX_RX_Field_Background")),
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("TX_RX_Field_Foreground")),
                    new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("TX_RX_Field_BorderBrush_Focused")),
                    new Setter(Border.CornerRadiusProperty, new CornerRadius(10.0d, 10.0d, 10.0d, 10.0d))
                }
            };

            // Has no class filter, so every TextBox within the scope these styles are added to
            // becomes read-only, wrapping and stretched, not just log fields.
            Style textBoxStyle = new Style(x => x.OfType<TextBox>())
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("TX_RX_Field_Background")),
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("TX_RX_Field_Foreground")),
                    new Setter(TextBox.SelectionBrushProperty, new DynamicResourceExtension("TX_RX_Field_SelectionBrush")),
                    new Setter(TextBox.CaretBrushProperty, new DynamicResourceExtension("TX_RX_Field_Foreground")),
                    new Setter(TemplatedControl.BorderBrushProperty, new DynamicResourceExtension("TX_RX_Field_BorderBrush")),
                    new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1.0d, 1.0d, 1.0d, 1.0d)),
                    new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(10.0d, 10.0d, 10.0d, 10.0d)),
                    new Setter(TemplatedControl.FontSizeProperty, 15.0d),
                    new Setter(TextBox.AcceptsReturnProperty, true),
                    new Setter(TextBox.IsReadOnlyProperty, true),
                    new Setter(TextBox.TextWrappingProperty, TextWrapping.Wrap),
                    new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch),
                    new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch)
                },
                Children =
                {
                    pointerOverStyle,
                    focusStyle
                }
            };

            // The state styles only take effect through this parent, because their Nesting()
            // selectors need a parent to resolve against.
            styles.Add(textBoxStyle);
        }

        /// <summary>
        /// Returns a new collection each call, so separate callers never share style instances.
        /// </summary>
        public static Styles CreateLogFieldStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateLogFieldStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Styles only Buttons that carry the "MenuToolButton" style class; other buttons are left
        /// untouched.
        /// </summary>
        public static void PopulateMenuToolButtonStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // Descendant() reaches icons at any depth inside the button's content. With a 30 by 30
            // icon in a 35 by 35 button with zero padding, centring leaves 2.5 units on each side.
            Style iconStyle = new Style(x => x.Nesting().Descendant().OfType<MaterialIcon>())
            {
                Setters =
                {
                    new Setter(Layoutable.HeightProperty, 30.0d),
                    new Setter(Layoutable.WidthProperty, 30.0d)
                }
            };

            // Styles the ContentPresenter inside the button template, so it paints the hover
            // background over the template's own surface.
            Style pointerOverStyle = new Style(x => x.Nesting().Class(":pointerover").Template().OfType<ContentPresenter>())
            {
                Setters =
                {
                    new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension("Button_Color_MouseOver_Background")),
                    new Setter(ContentPresenter.ForegroundProperty, new DynamicResourceExtension("Button_Color_Enabled_Foreground"))
                }
            };

            Style pressedStyle = new Style(x => x.Nesting().Class(":pressed").Template().OfType<ContentPresenter>())
            {
                Setters =
                {
                    new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension("Button_Color_Pressed_Background")),
                    new Setter(ContentPresenter.ForegroundProperty, new DynamicResourceExtension("Button_Color_Enabled_Foreground"))
                }
            };

            // Setting the background to null clears the presenter's background while disabled, so
            // only the disabled foreground colour marks the state.
            Style disabledStyle = new Style(x => x.Nesting().Class(":disabled").Template().OfType<ContentPresenter>())
            {
                Setters =
                {
                    new Setter(ContentPresenter.BackgroundProperty, null),
                    new Setter(ContentPresenter.ForegroundProperty, new DynamicResourceExtension("Button_Color_Disabled_Foreground"))
                }
            };

            Style buttonStyle = new Style(x => x.OfType<Button>().Class("MenuToolButton"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0x00FFFFFFu)),
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MenuButton_Color_Foreground")),
                    new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(0.0d, 0.0d, 0.0d, 0.0d)),
                    new Setter(Layoutable.HeightProperty, 35.0d),
                    new Setter(Layoutable.WidthProperty, 35.0d),
                    new Setter(TemplatedControl.PaddingProperty, new Thickness(0.0d, 0.0d, 0.0d, 0.0d)),
                    new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center),
                    new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center)
                },
                Children =
                {
                    iconStyle,
                    pointerOverStyle,
                    pressedStyle,
                    disabledStyle
                }
            };

            // Adds one parent style whose four children carry the icon sizing and state behaviour.
            styles.Add(buttonStyle);
        }

        /// <summary>
        /// Same wrapper pattern as CreateLogFieldStyles: a fresh collection filled by the matching
        /// Populate method.
        /// </summary>
        public static Styles CreateMenuToolButtonStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateMenuToolButtonStyles(serviceProvider, styles);
            return styles;
        }
    }
}
