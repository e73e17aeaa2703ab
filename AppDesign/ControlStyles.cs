/*
 * Builds three Avalonia style trees in code: one for Border elements carrying the AppField class,
 * one for every Button and one for every CheckBox. Each Populate method creates a root Style with
 * a type selector, adds setters, attaches child styles whose selectors start from the parent
 * through Nesting, and appends the root to the caller's Styles collection. Each Create method
 * wraps its Populate method around a fresh Styles collection. Colors come mostly from
 * DynamicResourceExtension keys, which are looked up in resources at runtime, so they can follow a
 * theme switch.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class ControlStyles
    {
        /// <summary>
        /// Styles/AppField.axaml
        /// </summary>
        public static void PopulateAppFieldStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The selector is Border.AppField, so it matches only a Border that has the AppField
            // class; a Border without the class is untouched.
            var fieldStyle = new Style
            {
                Selector = Selectors.Class(Selectors.OfType(null, typeof(Border)), "AppField")
            };
            fieldStyle.Setters.Add(new Setter(Border.BackgroundProperty, new DynamicResourceExtension("App_Field_Color_Background")));
            fieldStyle.Setters.Add(new Setter(Border.CornerRadiusProperty, new CornerRadius(10d, 10d, 10d, 10d)));
            fieldStyle.Setters.Add(new Setter(Border.BorderThicknessProperty, new Thickness(0d, 0d, 0d, 0d)));
            // A margin of 10 on all four sides makes the field take 20 more pixels in width and in
            // height than the Border itself.
            fieldStyle.Setters.Add(new Setter(Layoutable.MarginProperty, new Thickness(10d, 10d, 10d, 10d)));
            styles.Add(fieldStyle);
        }

        /// <summary>
        /// Each call builds new Style objects, so two callers never share the same instances.
        /// </summary>
        public static Styles CreateAppFieldStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateAppFieldStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Styles/Button.axaml
        /// </summary>
        public static void PopulateButtonStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // A type selector with no class, so it applies to every Button in the scope where
            // these styles are added.
            var buttonStyle = new Style
            {
                Selector = Selectors.OfType(null, typeof(Button))
            };
            buttonStyle.Setters.Add(new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("Button_Color_Enabled_Background")));
            buttonStyle.Setters.Add(new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("Button_Color_Enabled_Foreground")));
            buttonStyle.Setters.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(0d, 0d, 0d, 0d)));
            // Height is fixed at 30 while FontSize is 14, so larger content is laid out inside a
            // button that does not grow taller.
            buttonStyle.Setters.Add(new Setter(Layoutable.HeightProperty, 30d));
            buttonStyle.Setters.Add(new Setter(TemplatedControl.FontSizeProperty, 14d));
            buttonStyle.Setters.Add(new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(4d, 4d, 4d, 4d)));
            // Left alignment keeps the button at its measured width instead of stretching it
            // across a wider parent.
            buttonStyle.Setters.Add(new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left));
            buttonStyle.Setters.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
            buttonStyle.Setters.Add(new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center));
            buttonStyle.Setters.Add(new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center));

            // Nesting followed by Descendant gives the selector ^ ToolTip, so this style applies
            // only to ToolTip elements below a Button that the root style matched.
            var toolTipStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Descendant(Selectors.Nesting(null)), typeof(ToolTip))
            };
            // These brushes use fixed packed color values rather than resource keys, so unlike the
            // other colors they do not change when resources change.
            toolTipStyle.Setters.Add(new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xFFF5F5F5u)));
            // This child is nested under the ToolTip style, so its TextBlock selector is relative
            // to that ToolTip and leaves other text in the button alone.
            var toolTipTextStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Descendant(Selectors.Nesting(null)), typeof(TextBlock))
            };
            toolTipTextStyle.Setters.Add(new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(0xFF000000u)));
            toolTipStyle.Children.Add(toolTipTextStyle);
            buttonStyle.Children.Add(toolTipStyle);

            // The selector is ^:pointerover /template/ ContentPresenter. The setter targets the
            // presenter inside the button's template, so the Button's own Background keeps its
            // enabled value and only the presenter changes while the pointer is over it.
            var pointerOverStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":pointerover")), typeof(ContentPresenter))
            };
            pointerOverStyle.Setters.Add(new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension("Button_Color_MouseOver_Background")));
            pointerOverStyle.Setters.Add(new Setter(ContentPresenter.ForegroundProperty, new DynamicResourceExtension("Button_Color_Enabled_Foreground")));
            buttonStyle.Children.Add(pointerOverStyle);

            // This works like the hover style but applies while the :pressed pseudo-class is set.
            // It keeps the enabled foreground and swaps only the background key.
            var pressedStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":pressed")), typeof(ContentPresenter))
            };
            pressedStyle.Setters.Add(new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension("Button_Color_Pressed_Background")));
            pressedStyle.Setters.Add(new Setter(ContentPresenter.ForegroundProperty, new DynamicResourceExtension("Button_Color_Enabled_Foreground")));
            buttonStyle.Children.Add(pressedStyle);

            // Disabled is the only button state that also swaps the foreground key, which dims the
            // text along with the background.
            var disabledStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":disabled")), typeof(ContentPresenter))
            };
            disabledStyle.Setters.Add(new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension("Button_Color_Disabled_Background")));
            disabledStyle.Setters.Add(new Setter(ContentPresenter.ForegroundProperty, new DynamicResourceExtension("Button_Color_Disabled_Foreground")));
            buttonStyle.Children.Add(disabledStyle);

            styles.Add(buttonStyle);
        }

        public static Styles CreateButtonStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateButtonStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Styles/CheckBox.axaml
        /// </summary>
        public static void PopulateCheckBoxStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The child styles reach into the CheckBox template. Most of them select the Border
            // named NormalRectangle, so a template without a Border of that name gets no box
            // colors from them.
            var checkBoxStyle = new Style
            {
                Selector = Selectors.OfType(null, typeof(CheckBox))
            };

            // While the box is unchecked only the border brush is set, so the background stays
            // whatever the template or other styles give it.
            var uncheckedStyle = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":unchecked")), typeof(Border)), "NormalRectangle")
            };
            uncheckedStyle.Setters.Add(new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("Switcher_Color_Unchecked_Stroke")));
            checkBoxStyle.Children.Add(uncheckedStyle);

            // Background and border use the same key, which makes the box one solid color when
            // checked.
            var checkedStyle = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":checked")), typeof(Border)), "NormalRectangle")
            };
            checkedStyle.Setters.Add(new Setter(Border.BackgroundProperty, new DynamicResourceExtension("Switcher_Color_Checked")));
            checkedStyle.Setters.Add(new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("Switcher_Color_Checked")));
            checkBoxStyle.Children.Add(checkedStyle);

            // The selector requires both :pointerover and :checked. It is added after the plain
            // checked style, so where both match, its values take effect for a hovered checked
            // box.
            var checkedPointerOverStyle = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.Nesting(null), ":pointerover"), ":checked")), typeof(Border)), "NormalRectangle")
            };
            checkedPointerOverStyle.Setters.Add(new Setter(Border.BackgroundProperty, new DynamicResourceExtension("Switcher_Color_Checked_PointerOver")));
            checkedPointerOverStyle.Setters.Add(new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("Switcher_Color_Checked_PointerOver")));
            checkBoxStyle.Children.Add(checkedPointerOverStyle);

            // TextElement.ForegroundProperty is set on the presenter so the label text inside it
            // inherits the App_Color_Text color while the pointer is over the control.
            var pointerOverStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":pointerover")), typeof(ContentPresenter))
            };
            pointerOverStyle.Setters.Add(new Setter(TextElement.ForegroundProperty, new DynamicResourceExtension("App_Color_Text")));
            checkBoxStyle.Children.Add(pointerOverStyle);

            // The disabled state uses the same text key as hover, so the label keeps the same
            // color when the CheckBox is disabled.
            var disabledStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":disabled")), typeof(ContentPresenter))
            };
            disabledStyle.Setters.Add(new Setter(TextElement.ForegroundProperty, new DynamicResourceExtension("App_Color_Text")));
            checkBoxStyle.Children.Add(disabledStyle);

            styles.Add(checkBoxStyle);
        }

        public static Styles CreateCheckBoxStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateCheckBoxStyles(serviceProvider, styles);
            return styles;
        }
    }
}
