/*
 * Builds four Avalonia style sheets in code, for RadioButton, SelectableTextBlock, TabItem and
 * TextBlock. Each sheet has a Populate method that fills a Styles collection the caller supplies,
 * and a Create method that allocates a new collection and fills it. Every Populate method sets up
 * a context that holds the service provider, a per-sheet singleton and the sheet's avares URI. It
 * pushes each object onto the context's parent stack while configuring it, then pops it before
 * adding it to its owner, so markup extensions evaluated inside can see the chain of enclosing
 * objects. Most colors come from dynamic resource keys, and a few are fixed brushes.
 */
namespace CompiledAvaloniaXaml
{
    public partial class ControlStyles
    {
        /// <summary>
        /// Fills the given collection with one RadioButton style whose nested child styles recolor
        /// template parts by state. When unchecked, it sets the stroke of OuterEllipse. When
        /// checked, and again when checked with the pointer over it, it sets the fill and stroke of
        /// CheckOuterEllipse. On pointer-over and when disabled, it sets the content presenter's
        /// foreground. The styles argument serves as both root and first parent, so it must be a
        /// live instance.
        /// </summary>
        public static void PopulateRadioButtonStyles(global::System.IServiceProvider serviceProvider, Avalonia.Styling.Styles styles)
        {
            // The context is seeded with this sheet's singleton in its parent array and carries
            // the avares URI naming the sheet's source, alongside the caller's service provider
            // that lookups fall back to.
            var context = new XamlIlContext.Context<Avalonia.Styling.Styles>(serviceProvider, new[]{(object)ControlStyles.RadioButtonStyleSingleton.Singleton}, @"avares://AppDesign/Styles/RadioButton.axaml");
            // RootObject and IntermediateRoot both point at the caller's collection, so services
            // queried during ProvideValue report this Styles instance as the root rather than a
            // separate object.
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // Pushes and pops must stay balanced. Every PushParent below has a matching PopParent
            // before the object is handed to its owner, which returns the stack to its starting
            // depth by the final pop.
            context.PushParent(styles);
            {
                var radioButtonStyle = new Avalonia.Styling.Style();
                context.PushParent(radioButtonStyle);
                {
                    // A type selector with no preceding selector. In Avalonia, OfType matches
                    // controls whose type is exactly RadioButton, not subclasses of it.
                    radioButtonStyle.Selector = Avalonia.Styling.Selectors.OfType(default(global::Avalonia.Styling.Selector), typeof(Avalonia.Controls.RadioButton));
                    {
                        var uncheckedStyle = new Avalonia.Styling.Style();
                        context.PushParent(uncheckedStyle);
                        {
                            // The selector is built inside-out. Nesting stands for the enclosing
                            // RadioButton selector, Class adds the :unchecked pseudo-class,
                            // Template crosses into the control template, OfType narrows to
                            // Ellipse and Name to OuterEllipse. The result is equivalent to
                            // "^:unchecked /template/ Ellipse#OuterEllipse".
                            uncheckedStyle.Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.Nesting(default(global::Avalonia.Styling.Selector)), ":unchecked")), typeof(Avalonia.Controls.Shapes.Ellipse)), "OuterEllipse");
                            {
                                var strokeSetter = new Avalonia.Styling.Setter();
                                context.PushParent(strokeSetter);
                                {
                                    strokeSetter.Property = Avalonia.Controls.Shapes.Shape.StrokeProperty;
                                    // A dynamic resource defers the lookup. The setter value is
                                    // resolved against resources visible from the styled control
                                    // when the style applies, and it follows later changes to that
                                    // key instead of capturing one brush now.
                                    var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Switcher_Color_Unchecked_Stroke");
                                    // The target property is set to Setter.Value only for the
                                    // ProvideValue call, so the extension produces a value suited
                                    // to a setter. It is cleared straight after so the next
                                    // extension does not see a stale target.
                                    context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                                    var value = resource.ProvideValue(context);
                                    context.ProvideTargetProperty = null;
                                    strokeSetter.Value = value;
                                }
                                context.PopParent();
                                // The setter joins its style only after it has been popped, which
                                // keeps the parent stack matching the nesting of objects actually
                                // being built.
                                uncheckedStyle.Add(strokeSetter);
                            }
                        }
                        context.PopParent();
                        radioButtonStyle.Add(uncheckedStyle);
                    }
                    {
                        var checkedStyle = new Avalonia.Styling.Style();
                        context.PushParent(checkedStyle);
                        {
                            // Same chain as the unchecked selector, but with :checked and a
                            // different template part. The checked state recolors
                            // CheckOuterEllipse, while the unchecked state recolors OuterEllipse.
                            checkedStyle.Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.Nesting(default(global::Avalonia.Styling.Selector)), ":checked")), typeof(Avalonia.Controls.Shapes.Ellipse)), "CheckOuterEllipse");
                            {
                                var fillSetter = new Avalonia.Styling.Setter();
                                context.PushParent(fillSetter);
                                {
                                    fillSetter.Property = Avalonia.Controls.Shapes.Shape.FillProperty;
                                    // Fill and stroke below resolve the same key, so the checked
                                    // ellipse's interior and outline render in one color.
                                    var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Switcher_Color_Checked");
                                    context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                                    var value = resource.ProvideValue(context);
                                    context.ProvideTargetProperty = null;
                                    fillSetter.Value = value;
                                }
                                context.PopParent();
                                checkedStyle.Add(fillSetter);
                            }
                            {
                                var strokeSetter = new Avalonia.Styling.Setter();
                                context.PushParent(strokeSetter);
                                {
                                    strokeSetter.Property = Avalonia.Controls.Shapes.Shape.StrokeProperty;
                                    var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Switcher_Color_Checked");
                                    context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                                    var value = resource.ProvideValue(context);
                                    context.ProvideTargetProperty = null;
                                    strokeSetter.Value = value;
                                }
                                context.PopParent();
                                checkedStyle.Add(strokeSetter);
                            }
                        }
                        context.PopParent();
                        radioButtonStyle.Add(checkedStyle);
                    }
                    {
                        var checkedPointerOverStyle = new Avalonia.Styling.Style();
                        context.PushParent(checkedPointerOverStyle);
                        {
                            // Two Class calls chain pseudo-classes, giving
                            // "^:pointerover:checked", so both states must hold at once. This
                            // style is added after the plain checked style, and in Avalonia the
                            // later style in a collection wins. For a checked button under the
                            // pointer, its fill and stroke override the checked ones.
                            checkedPointerOverStyle.Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.Nesting(default(global::Avalonia.Styling.Selector)), ":pointerover"), ":checked")), typeof(Avalonia.Controls.Shapes.Ellipse)), "CheckOuterEllipse");
                            {
                                var fillSetter = new Avalonia.Styling.Setter();
                                context.PushParent(fillSetter);
                                {
                                    fillSetter.Property = Avalonia.Controls.Shapes.Shape.FillProperty;
                                    // The PointerOver key gives the checked ellipse a separate
                                    // hover color; fill and stroke again share one key.
                                    var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Switcher_Color_Checked_PointerOver");
                                    context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                                    var value = resource.ProvideValue(context);
                                    context.ProvideTargetProperty = null;
                                    fillSetter.Value = value;
                                }
                                context.PopParent();
                                checkedPointerOverStyle.Add(fillSetter);
                            }
                            {
                                var strokeSetter = new Avalonia.Styling.Setter();
                                context.PushParent(strokeSetter);
                                {
                                    strokeSetter.Property = Avalonia.Controls.Shapes.Shape.StrokeProperty;
                                    var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Switcher_Color_Checked_PointerOver");
                                    context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                                    var value = resource.ProvideValue(context);
                                    context.ProvideTargetProperty = null;
                                    strokeSetter.Value = value;
                                }
                                context.PopParent();
                                checkedPointerOverStyle.Add(strokeSetter);
                            }
                        }
                        context.PopParent();
                        radioButtonStyle.Add(checkedPointerOverStyle);
                    }
                    {
                        var pointerOverPresenterStyle = new Avalonia.Styling.Style();
                        context.PushParent(pointerOverPresenterStyle);
                        {
                            // Targets the template's ContentPresenter named PART_ContentPresenter
                            // while the pointer is over the RadioButton, i.e. "^:pointerover
                            // /template/ ContentPresenter#PART_ContentPresenter".
                            pointerOverPresenterStyle.Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.Nesting(default(global::Avalonia.Styling.Selector)), ":pointerover")), typeof(Avalonia.Controls.Presenters.ContentPresenter)), "PART_ContentPresenter");
                            {
                                var foregroundSetter = new Avalonia.Styling.Setter();
                                context.PushParent(foregroundSetter);
                                {
                                    // TextElement.Foreground is the inheritable foreground
                                    // property, so text inside the presenter picks up the brush
                                    // unless something closer sets its own.
                                    foregroundSetter.Property = Avalonia.Controls.Documents.TextElement.ForegroundProperty;
                                    var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("App_Color_Text");
                                    context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                                    var value = resource.ProvideValue(context);
                                    context.ProvideTargetProperty = null;
                                    foregroundSetter.Value = value;
                                }
                                context.PopParent();
                                pointerOverPresenterStyle.Add(foregroundSetter);
                            }
                        }
                        context.PopParent();
                        radioButtonStyle.Add(pointerOverPresenterStyle);
                    }
                    {
                        var disabledPresenterStyle = new Avalonia.Styling.Style();
                        context.PushParent(disabledPresenterStyle);
                        {
                            // Same template part as the pointer-over style, chosen by :disabled.
                            // Both styles resolve App_Color_Text, so hovering and disabling give
                            // the label the same color.
                            disabledPresenterStyle.Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.Nesting(default(global::Avalonia.Styling.Selector)), ":disabled")), typeof(Avalonia.Controls.Presenters.ContentPresenter)), "PART_ContentPresenter");
                            {
                                var foregroundSetter = new Avalonia.Styling.Setter();
                                context.PushParent(foregroundSetter);
                                {
                                    foregroundSetter.Property = Avalonia.Controls.Documents.TextElement.ForegroundProperty;
                                    var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("App_Color_Text");
                                    context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                                    var value = resource.ProvideValue(context);
                                    context.ProvideTargetProperty = null;
                                    foregroundSetter.Value = value;
                                }
                                context.PopParent();
                                disabledPresenterStyle.Add(foregroundSetter);
                            }
                        }
                        context.PopParent();
                        radioButtonStyle.Add(disabledPresenterStyle);
                    }
                }
                context.PopParent();
                // The finished RadioButton style, with its five nested child styles, joins the
                // caller's collection only after its own pop.
                styles.Add(radioButtonStyle);
            }
            context.PopParent();
            // The name scope is attached only when the root object is a StyledElement. Otherwise
            // the scope is just completed and stays reachable only through the context.
            if ((object)styles is Avalonia.StyledElement styledElement) { Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope); }
            // Completing the scope marks name registration for this sheet as finished once every
            // object has been built.
            context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Allocates an empty Styles and fills it through PopulateRadioButtonStyles. Use it when no
        /// existing collection needs to be filled in place.
        /// </summary>
        public static Avalonia.Styling.Styles CreateRadioButtonStyles(global::System.IServiceProvider serviceProvider)
        {
            Avalonia.Styling.Styles rootInstance = new Avalonia.Styling.Styles();
            PopulateRadioButtonStyles(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Fills the collection with one SelectableTextBlock style. The style sets a
        /// resource-driven foreground and a fixed selection brush, and holds a nested ToolTip style
        /// that in turn nests a TextBlock style.
        /// </summary>
        public static void PopulateSelectableTextBlockStyles(global::System.IServiceProvider serviceProvider, Avalonia.Styling.Styles styles)
        {
            var context = new XamlIlContext.Context<Avalonia.Styling.Styles>(serviceProvider, new[]{(object)ControlStyles.SelectableTextBlockStyleSingleton.Singleton}, @"avares://AppDesign/Styles/SelectableTextBlock.axaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);
            {
                var selectableTextBlockStyle = new Avalonia.Styling.Style();
                context.PushParent(selectableTextBlockStyle);
                {
                    // OfType matches exactly SelectableTextBlock. The TextBlock style in
                    // PopulateTextBlockStyles matches exactly TextBlock, so it does not reach this
                    // derived control, and the foreground is set again here.
                    selectableTextBlockStyle.Selector = Avalonia.Styling.Selectors.OfType(default(global::Avalonia.Styling.Selector), typeof(Avalonia.Controls.SelectableTextBlock));
                    {
                        var foregroundSetter = new Avalonia.Styling.Setter();
                        context.PushParent(foregroundSetter);
                        {
                            foregroundSetter.Property = Avalonia.Controls.TextBlock.ForegroundProperty;
                            var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("App_Color_Text");
                            context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                            var value = resource.ProvideValue(context);
                            context.ProvideTargetProperty = null;
                            foregroundSetter.Value = value;
                        }
                        context.PopParent();
                        selectableTextBlockStyle.Add(foregroundSetter);
                    }
                    // A literal brush needs no markup extension, so the setter is built inline
                    // without touching the parent stack. The brush is immutable and shared by
                    // every control the style applies to.
                    selectableTextBlockStyle.Add(new Avalonia.Styling.Setter{Property = Avalonia.Controls.SelectableTextBlock.SelectionBrushProperty,Value = new Avalonia.Media.Immutable.ImmutableSolidColorBrush(4287742438u),});
                    {
                        // Descendant after Nesting gives "^ ToolTip", matching ToolTip controls
                        // below the SelectableTextBlock. It is built with an initializer and never
                        // pushed, because its setters hold only literal values.
                        var toolTipStyle = new Avalonia.Styling.Style{Selector = Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Descendant(Avalonia.Styling.Selectors.Nesting(default(global::Avalonia.Styling.Selector))), typeof(Avalonia.Controls.ToolTip)),};
                        // The tooltip background is a fixed brush, not a resource, so it does not
                        // follow changes to the app's color resources.
                        toolTipStyle.Add(new Avalonia.Styling.Setter{Property = Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty,Value = new Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294309365u),});
                        {
                            // Nesting here stands for the enclosing tooltip selector, so the full
                            // selector reads as SelectableTextBlock, then descendant ToolTip, then
                            // descendant TextBlock. It colors the text shown inside those
                            // tooltips.
                            var toolTipTextStyle = new Avalonia.Styling.Style{Selector = Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Descendant(Avalonia.Styling.Selectors.Nesting(default(global::Avalonia.Styling.Selector))), typeof(Avalonia.Controls.TextBlock)),};
                            toolTipTextStyle.Add(new Avalonia.Styling.Setter{Property = Avalonia.Controls.TextBlock.ForegroundProperty,Value = new Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080u),});
                            // The text style is added to the tooltip style, and only then is the
                            // tooltip style added to the SelectableTextBlock style. This keeps
                            // each child nested under the selector its Nesting refers to.
                            toolTipStyle.Add(toolTipTextStyle);
                        }
                        selectableTextBlockStyle.Add(toolTipStyle);
                    }
                }
                context.PopParent();
                styles.Add(selectableTextBlockStyle);
            }
            context.PopParent();
            if ((object)styles is Avalonia.StyledElement styledElement) { Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope); }
            context.AvaloniaNameScope.Complete();
        }
        public static Avalonia.Styling.Styles CreateSelectableTextBlockStyles(global::System.IServiceProvider serviceProvider)
        {
            Avalonia.Styling.Styles rootInstance = new Avalonia.Styling.Styles();
            PopulateSelectableTextBlockStyles(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Fills the collection with one TabItem style that sets a fixed font size and a
        /// resource-driven foreground. Nested styles color the content presenter on pointer-over
        /// and when selected, and color the PART_SelectedPipe border when selected.
        /// </summary>
        public static void PopulateTabItemStyles(global::System.IServiceProvider serviceProvider, Avalonia.Styling.Styles styles)
        {
            var context = new XamlIlContext.Context<Avalonia.Styling.Styles>(serviceProvider, new[]{(object)ControlStyles.TabItemStyleSingleton.Singleton}, @"avares://AppDesign/Styles/TabItem.axaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);
            {
                var tabItemStyle = new Avalonia.Styling.Style();
                context.PushParent(tabItemStyle);
                {
                    tabItemStyle.Selector = Avalonia.Styling.Selectors.OfType(default(global::Avalonia.Styling.Selector), typeof(Avalonia.Controls.TabItem));
                    // FontSizeProperty holds a double, so the literal is written as 16d; an int
                    // value would not match the property type.
                    tabItemStyle.Add(new Avalonia.Styling.Setter{Property = Avalonia.Controls.Primitives.TemplatedControl.FontSizeProperty,Value = 16d,});
                    {
                        var foregroundSetter = new Avalonia.Styling.Setter();
                        context.PushParent(foregroundSetter);
                        {
                            foregroundSetter.Property = Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
                            // Sets the TabItem's own Foreground from App_Color_Text, the same key
                            // the pointer-over and selected presenter styles below use.
                            var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("App_Color_Text");
                            context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                            var value = resource.ProvideValue(context);
                            context.ProvideTargetProperty = null;
                            foregroundSetter.Value = value;
                        }
                        context.PopParent();
                        tabItemStyle.Add(foregroundSetter);
                    }
                    {
                        var pointerOverPresenterStyle = new Avalonia.Styling.Style();
                        context.PushParent(pointerOverPresenterStyle);
                        {
                            // "^:pointerover /template/ ContentPresenter#PART_ContentPresenter"
                            // reaches into the TabItem template while the pointer is over the tab.
                            pointerOverPresenterStyle.Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.Nesting(default(global::Avalonia.Styling.Selector)), ":pointerover")), typeof(Avalonia.Controls.Presenters.ContentPresenter)), "PART_ContentPresenter");
                            {
                                var foregroundSetter = new Avalonia.Styling.Setter();
                                context.PushParent(foregroundSetter);
                                {
                                    foregroundSetter.Property = Avalonia.Controls.Documents.TextElement.ForegroundProperty;
                                    var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("App_Color_Text");
                                    context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                                    var value = resource.ProvideValue(context);
                                    context.ProvideTargetProperty = null;
                                    foregroundSetter.Value = value;
                                }
                                context.PopParent();
                                pointerOverPresenterStyle.Add(foregroundSetter);
                            }
                        }
                        context.PopParent();
                        tabItemStyle.Add(pointerOverPresenterStyle);
                    }
                    {
                        var selectedPresenterStyle = new Avalonia.Styling.Style();
                        context.PushParent(selectedPresenterStyle);
                        {
                            // Same template part, chosen by :selected instead of :pointerover.
                            // Because both resolve App_Color_Text, the presenter text has one
                            // color in either state.
                            selectedPresenterStyle.Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.Nesting(default(global::Avalonia.Styling.Selector)), ":selected")), typeof(Avalonia.Controls.Presenters.ContentPresenter)), "PART_ContentPresenter");
                            {
                                var foregroundSetter = new Avalonia.Styling.Setter();
                                context.PushParent(foregroundSetter);
                                {
                                    foregroundSetter.Property = Avalonia.Controls.Documents.TextElement.ForegroundProperty;
                                    var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("App_Color_Text");
                                    context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                                    var value = resource.ProvideValue(context);
                                    context.ProvideTargetProperty = null;
                                    foregroundSetter.Value = value;
                                }
                                context.PopParent();
                                selectedPresenterStyle.Add(foregroundSetter);
                            }
                        }
                        context.PopParent();
                        tabItemStyle.Add(selectedPresenterStyle);
                    }
                    {
                        var selectedPipeStyle = new Avalonia.Styling.Style();
                        context.PushParent(selectedPipeStyle);
                        {
                            // Targets the template Border named PART_SelectedPipe only while the
                            // tab is selected, so the pipe gets a background only in that state.
                            selectedPipeStyle.Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.Nesting(default(global::Avalonia.Styling.Selector)), ":selected")), typeof(Avalonia.Controls.Border)), "PART_SelectedPipe");
                            {
                                var backgroundSetter = new Avalonia.Styling.Setter();
                                context.PushParent(backgroundSetter);
                                {
                                    backgroundSetter.Property = Avalonia.Controls.Border.BackgroundProperty;
                                    // Switcher_Color_Checked is the same key the RadioButton sheet
                                    // uses for the checked ellipse, so selected tabs and checked
                                    // radio buttons share one accent color.
                                    var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Switcher_Color_Checked");
                                    context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                                    var value = resource.ProvideValue(context);
                                    context.ProvideTargetProperty = null;
                                    backgroundSetter.Value = value;
                                }
                                context.PopParent();
                                selectedPipeStyle.Add(backgroundSetter);
                            }
                        }
                        context.PopParent();
                        tabItemStyle.Add(selectedPipeStyle);
                    }
                }
                context.PopParent();
                // The TabItem style, with its foreground setter, font size and three nested child
                // styles, is added to the caller's collection after its final pop.
                styles.Add(tabItemStyle);
            }
            context.PopParent();
            // As in the other sheets, the name scope is attached only if the root is a
            // StyledElement, then it is completed.
            if ((object)styles is Avalonia.StyledElement styledElement) { Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope); }
            context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Allocates an empty Styles and fills it through PopulateTabItemStyles.
        /// </summary>
        public static Avalonia.Styling.Styles CreateTabItemStyles(global::System.IServiceProvider serviceProvider)
        {
            Avalonia.Styling.Styles rootInstance = new Avalonia.Styling.Styles();
            PopulateTabItemStyles(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Fills the collection with a single TextBlock style whose only setter is a dynamic
        /// App_Color_Text foreground.
        /// </summary>
        public static void PopulateTextBlockStyles(global::System.IServiceProvider serviceProvider, Avalonia.Styling.Styles styles)
        {
            var context = new XamlIlContext.Context<Avalonia.Styling.Styles>(serviceProvider, new[]{(object)ControlStyles.TextBlockStyleSingleton.Singleton}, @"avares://AppDesign/Styles/TextBlock.axaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);
            {
                var textBlockStyle = new Avalonia.Styling.Style();
                context.PushParent(textBlockStyle);
                {
                    // Matches exactly TextBlock, so SelectableTextBlock, which derives from it,
                    // relies on its own style from PopulateSelectableTextBlockStyles.
                    textBlockStyle.Selector = Avalonia.Styling.Selectors.OfType(default(global::Avalonia.Styling.Selector), typeof(Avalonia.Controls.TextBlock));
                    {
                        var foregroundSetter = new Avalonia.Styling.Setter();
                        context.PushParent(foregroundSetter);
                        {
                            // The setter uses TextBlock.ForegroundProperty. The same key,
                            // App_Color_Text, also drives the TabItem, RadioButton presenter and
                            // SelectableTextBlock foregrounds.
                            foregroundSetter.Property = Avalonia.Controls.TextBlock.ForegroundProperty;
                            var resource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("App_Color_Text");
                            context.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                            var value = resource.ProvideValue(context);
                            context.ProvideTargetProperty = null;
                            foregroundSetter.Value = value;
                        }
                        context.PopParent();
                        textBlockStyle.Add(foregroundSetter);
                    }
                }
                context.PopParent();
                styles.Add(textBlockStyle);
            }
            // This pop matches the initial push of the collection, and it must come before the
            // name scope is attached and completed.
            context.PopParent();
            if ((object)styles is Avalonia.StyledElement styledElement) { Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope); }
            context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Allocates an empty Styles and fills it through PopulateTextBlockStyles.
        /// </summary>
        public static Avalonia.Styling.Styles CreateTextBlockStyles(global::System.IServiceProvider serviceProvider)
        {
            Avalonia.Styling.Styles rootInstance = new Avalonia.Styling.Styles();
            PopulateTextBlockStyles(serviceProvider, rootInstance);
            return rootInstance;
        }
    }
}
