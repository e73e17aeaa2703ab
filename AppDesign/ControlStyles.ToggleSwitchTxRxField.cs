/*
 * Builds two Avalonia style sets in code, one for ToggleSwitch and one for TextBoxes that carry
 * the TX_RX_Field class. Each set has a pair of methods: a Populate method builds a Style tree and
 * adds it to a Styles collection the caller owns, and a Create method wraps that call in a new
 * collection. Every color is set through a dynamic resource key, so the brushes come from
 * whichever resource dictionary holds those keys when the control is styled. Sizes, thickness and
 * font values are set directly. Neither Populate method reads serviceProvider.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Styling;
namespace CompiledAvaloniaXaml
{
    public partial class ControlStyles
    {
        /// <summary>
        /// This adds one ToggleSwitch style to the given collection. Its nested styles reach parts
        /// of the control template by element type and name.
        /// </summary>
        public static void PopulateToggleSwitchStyles(global::System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles styles)
        {
            // Nesting() makes each child selector relative to the ToggleSwitch that the outer
            // style matched, and Template() then moves into that switch's template. The setters
            // therefore land on the named Border and Ellipse parts, not on the ToggleSwitch
            // itself. A checked switch under the pointer matches both SwitchKnobBounds styles. The
            // pointer-over style is listed later and sets the same two properties, so its
            // Checked_PointerOver brush is the one shown. When the pointer leaves, only the
            // checked style still matches, and Switcher_Color_Checked returns. The unchecked outer
            // border and the off knob share one key, so both always show the same color.
            var toggleSwitchStyle = new Style(x => x.OfType<ToggleSwitch>())
            {
                Children =
                {
                    new Style(x => x.Nesting().Class(":unchecked").Template().OfType<Border>().Name("OuterBorder"))
                    {
                        // Resource keys are resolved at run time and looked up again when theme
                        // resources change, so the brushes follow theme switches.
                        Setters =
                        {
                            new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("Switcher_Color_Unchecked_Stroke")),
                        },
                    },
                    new Style(x => x.Nesting().Class(":unchecked").Template().OfType<Ellipse>().Name("SwitchKnobOff"))
                    {
                        Setters =
                        {
                            new Setter(Shape.FillProperty, new DynamicResourceExtension("Switcher_Color_Unchecked_Stroke")),
                        },
                    },
                    new Style(x => x.Nesting().Class(":checked").Template().OfType<Border>().Name("SwitchKnobBounds"))
                    {
                        Setters =
                        {
                            new Setter(Border.BackgroundProperty, new DynamicResourceExtension("Switcher_Color_Checked")),
                            new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("Switcher_Color_Checked")),
                        },
                    },
                    new Style(x => x.Nesting().Class(":pointerover").Class(":checked").Template().OfType<Border>().Name("SwitchKnobBounds"))
                    {
                        Setters =
                        {
                            new Setter(Border.BackgroundProperty, new DynamicResourceExtension("Switcher_Color_Checked_PointerOver")),
                            new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("Switcher_Color_Checked_PointerOver")),
                        },
                    },
                },
            };
            // Each call adds one more style object, so calling this twice with the same collection
            // adds two identical styles.
            styles.Add(toggleSwitchStyle);
        }
        /// <summary>
        /// Each call builds a new Styles collection, so separate callers never share style
        /// instances.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateToggleSwitchStyles(global::System.IServiceProvider serviceProvider)
        {
            // The new collection is filled by PopulateToggleSwitchStyles and then returned, so its
            // only item is the ToggleSwitch style.
            var styles = new global::Avalonia.Styling.Styles();
            PopulateToggleSwitchStyles(serviceProvider, styles);
            return styles;
        }
        /// <summary>
        /// Only TextBoxes that carry the "TX_RX_Field" class get these setters, so other TextBoxes
        /// keep the theme defaults.
        /// </summary>
        public static void PopulateTxRxFieldStyles(global::System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles styles)
        {
            // The literals 16.0 and 0.0 are doubles so that the boxed values match the
            // double-typed FontSize, MinHeight and MinWidth properties. MinHeight and MinWidth of
            // 0 replace any minimum the theme sets, so layout can make the field as small as it
            // needs. The caret uses the same foreground key as the text, so the two change
            // together.
            var txRxFieldStyle = new Style(x => x.OfType<TextBox>().Class("TX_RX_Field"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("TX_RX_Field_Background")),
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("TX_RX_Field_Foreground")),
                    new Setter(TextBox.SelectionBrushProperty, new DynamicResourceExtension("TX_RX_Field_SelectionBrush")),
                    new Setter(TextBox.CaretBrushProperty, new DynamicResourceExtension("TX_RX_Field_Foreground")),
                    new Setter(TemplatedControl.BorderBrushProperty, new DynamicResourceExtension("TX_RX_Field_BorderBrush")),
                    new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(2)),
                    new Setter(TemplatedControl.PaddingProperty, new Thickness(6)),
                    new Setter(TemplatedControl.FontSizeProperty, 16.0),
                    new Setter(TemplatedControl.FontWeightProperty, FontWeight.Normal),
                    new Setter(TextBox.TextWrappingProperty, TextWrapping.Wrap),
                    new Setter(Layoutable.MinHeightProperty, 0.0),
                    new Setter(Layoutable.MinWidthProperty, 0.0),
                },
                Children =
                {
                    new Style(x => x.Nesting().Class(":pointerover").Template().OfType<Border>())
                    {
                        // The selector has no name, so these setters reach every Border in the
                        // TextBox template, not only the outer frame.
                        Setters =
                        {
                            new Setter(Border.BackgroundProperty, new DynamicResourceExtension("TX_RX_Field_Background")),
                            new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("TX_RX_Field_Foreground")),
                            new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("TX_RX_Field_BorderBrush_MouseOver")),
                        },
                    },
                    new Style(x => x.Nesting().Class(":focus").Template().OfType<Border>())
                    {
                        Setters =
                        {
                            new Setter(Border.BackgroundProperty, new DynamicResourceExtension("TX_RX_Field_Background")),
                            new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("TX_RX_Field_Foreground")),
                            new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("TX_RX_Field_BorderBrush_Focused")),
                        },
                    },
                },
            };
            // A focused field under the pointer matches both child styles, and each sets
            // BorderBrush. The focus style comes later, so TX_RX_Field_BorderBrush_Focused is the
            // brush shown. It changes to the mouse-over brush only after focus is lost.
            styles.Add(txRxFieldStyle);
        }
        /// <summary>
        /// Each call builds a new Styles collection holding only the send/receive field style.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateTxRxFieldStyles(global::System.IServiceProvider serviceProvider)
        {
            // This collection is built and filled the same way as in CreateToggleSwitchStyles.
            var styles = new global::Avalonia.Styling.Styles();
            PopulateTxRxFieldStyles(serviceProvider, styles);
            return styles;
        }
    }
}
