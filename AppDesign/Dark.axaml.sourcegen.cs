/*
 * Registers the 65 named resources of the dark theme in an Avalonia ResourceDictionary without
 * building any value up front. PopulateDarkTheme creates one XAML context rooted at the dictionary
 * it is given and reserves room for the new entries. It then adds each key with a deferred factory
 * that points at its own static XamlBuilders.Build_N method, and that factory carries the shared
 * context. A value is built only when its key is first resolved. After the entries are added, the
 * context's name scope is attached if the dictionary is a StyledElement, and the scope is then
 * marked complete. CreateDarkTheme wraps all of this for callers that want a new dictionary.
 */
#pragma warning disable 1590

#nullable enable annotations

namespace CompiledAvaloniaXaml
{
    public partial class ControlStyles
    {
        /// <summary>
        /// Fills a dictionary the caller already holds, in place, and returns nothing;
        /// CreateDarkTheme is one caller that uses it this way. The method is marked unsafe because
        /// every entry takes the address of a static builder method as a function pointer. The
        /// serviceProvider is stored in the context that each deferred factory receives. That makes
        /// it the provider available when resources are finally built, which may be long after this
        /// method returns.
        /// </summary>
        public static unsafe void PopulateDarkTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary dictionary)
        {
            // All 65 entries share this single context instance. Its parent-service array holds
            // only SharedServices.Singleton. The avares URI serves as the base location for any
            // relative references that are resolved while a resource is being built.
            XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider,
new object[]
{
SharedServices.Singleton
}, "avares://AppDesign/Themes/Dark.axaml"
)
            {
                // Both roots point at the dictionary being filled. A builder that asks the context
                // for its root or intermediate root therefore gets this dictionary, not an
                // enclosing object.
                RootObject = dictionary,
                IntermediateRoot = dictionary
            };
            // The capacity reservation is skipped for a null dictionary.
            if (dictionary is not null)
            {
                // The 65 matches the number of AddDeferred calls below, so the dictionary grows
                // once instead of several times while keys are added. For example, an empty
                // dictionary reserves 65 slots, and one that already holds 10 entries reserves 75.
                // Keep this constant equal to the entry count if entries are added or removed.
                dictionary.EnsureCapacity(dictionary.Count + 65);
            }

            // Each call stores a key and a factory, not a value. The address of a static method
            // with signature (IServiceProvider) -> object is cast to nint and wrapped together
            // with the shared context, and the builder runs only on first lookup of the key.
            // Lookups elsewhere match keys as exact strings, so renaming a key here also means
            // renaming it everywhere it is requested.
            dictionary.AddDeferred("MessageBox_Icon_Color_Infomation", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_1, context));
            dictionary.AddDeferred("MessageBox_Icon_Color_Warning", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_2, context));
            dictionary.AddDeferred("MessageBox_Icon_Color_Error", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_3, context));
            // The general text and background keys use Build_4 through Build_8. Builder numbers
            // follow the key order one for one, so each key has its own builder method.
            dictionary.AddDeferred("App_Color_Text", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_4, context));
            dictionary.AddDeferred("App_Color_Text_Bright", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_5, context));
            dictionary.AddDeferred("App_Color_Text_Back", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_6, context));
            // The background keys are split by area (application back versus field), so each area
            // can be recoloured without touching the other.
            dictionary.AddDeferred("App_Back_Color_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_7, context));
            dictionary.AddDeferred("App_Field_Color_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_8, context));
            // Window and group border brushes are separate keys even though both are borders, so
            // either can change alone.
            dictionary.AddDeferred("Window_Color_BorderBrush", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_9, context));
            dictionary.AddDeferred("Group_Color_BorderBrush", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_10, context));
            dictionary.AddDeferred("ResizeGrip_Color_Foreground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_11, context));
            // The window chrome keys split each caption button into separate entries for its
            // normal, mouse-over and pressed backgrounds. Each visual state is looked up by its
            // own key rather than derived from a shared base colour.
            dictionary.AddDeferred("WindowChrome_Color", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_12, context));
            dictionary.AddDeferred("WindowChrome_Color_Title", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_13, context));
            dictionary.AddDeferred("WindowChrome_Color_MinimizeApp_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_14, context));
            dictionary.AddDeferred("WindowChrome_Color_MinimizeApp_MouseOver_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_15, context));
            dictionary.AddDeferred("WindowChrome_Color_MinimizeApp_Pressed_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_16, context));
            // The close button follows the same three-state pattern as minimize, with its own
            // builders Build_17 to Build_19.
            dictionary.AddDeferred("WindowChrome_Color_CloseApp_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_17, context));
            dictionary.AddDeferred("WindowChrome_Color_CloseApp_MouseOver_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_18, context));
            dictionary.AddDeferred("WindowChrome_Color_CloseApp_Pressed_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_19, context));
            // A single foreground key covers the chrome buttons, unlike their backgrounds, which
            // vary per button and per state.
            dictionary.AddDeferred("WindowChrome_Color_Button_Foreground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_20, context));
            // The toolbar icon entries go through the same object-typed factory as the colours.
            // The dictionary therefore records nothing about a value's type, and what Build_21 to
            // Build_23 return is decided only inside those builders.
            dictionary.AddDeferred("ToolBar_Icon_Settings", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_21, context));
            dictionary.AddDeferred("ToolBar_Icon_About", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_22, context));
            dictionary.AddDeferred("ToolBar_Icon_UserManual", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_23, context));
            // The two LED keys form an Active/Deactive pair. Showing a state change means
            // switching which key is referenced, not changing the value behind one key.
            dictionary.AddDeferred("ConnectionString_LedBrush_Active", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_24, context));
            dictionary.AddDeferred("ConnectionString_LedBrush_Deactive", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_25, context));
            // Background and border for the port-not-found case are separate keys, so the border
            // can differ from the fill.
            dictionary.AddDeferred("Settings_Color_PortNotFound_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_26, context));
            dictionary.AddDeferred("Settings_Color_PortNotFound_BorderBrush", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_27, context));
            // Button keys come in Enabled, MouseOver, Pressed and Disabled variants. Only Enabled
            // and Disabled also have a foreground key, so the mouse-over and pressed states change
            // the background alone.
            dictionary.AddDeferred("Button_Color_Enabled_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_28, context));
            dictionary.AddDeferred("Button_Color_Enabled_Foreground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_29, context));
            dictionary.AddDeferred("Button_Color_MouseOver_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_30, context));
            dictionary.AddDeferred("Button_Color_Pressed_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_31, context));
            dictionary.AddDeferred("Button_Color_Disabled_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_32, context));
            dictionary.AddDeferred("Button_Color_Disabled_Foreground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_33, context));
            // The switcher keys cover the unchecked stroke, the checked fill and the checked fill
            // under the pointer.
            dictionary.AddDeferred("Switcher_Color_Unchecked_Stroke", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_34, context));
            dictionary.AddDeferred("Switcher_Color_Checked", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_35, context));
            dictionary.AddDeferred("Switcher_Color_Checked_PointerOver", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_36, context));
            // A single foreground key covers the menu button.
            dictionary.AddDeferred("MenuButton_Color_Foreground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_37, context));
            // ComboBox backgrounds use the same state naming as the button keys but have no
            // foreground entries.
            dictionary.AddDeferred("ComboBox_Color_Enabled_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_38, context));
            dictionary.AddDeferred("ComboBox_Color_MouseOver_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_39, context));
            dictionary.AddDeferred("ComboBox_Color_Pressed_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_40, context));
            dictionary.AddDeferred("ComboBox_Color_Disabled_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_41, context));
            // The text input keys include an error border and a validation message colour next to
            // the enabled and disabled backgrounds. The error case is a distinct key rather than a
            // state of the normal border.
            dictionary.AddDeferred("TextInputField_Color_Enabled_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_42, context));
            dictionary.AddDeferred("TextInputField_Color_Disabled_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_43, context));
            dictionary.AddDeferred("TextInputField_Color_BorderBrush_Error", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_44, context));
            dictionary.AddDeferred("TextInputField_Color_ValidationMessage", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_45, context));
            // The grid splitter has only a background key.
            dictionary.AddDeferred("GridSplitter_Color_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_46, context));
            // The TX_RX field keys cover background, foreground, selection and three border
            // variants (normal, mouse-over, focused), using builders Build_47 through Build_52.
            dictionary.AddDeferred("TX_RX_Field_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_47, context));
            dictionary.AddDeferred("TX_RX_Field_Foreground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_48, context));
            dictionary.AddDeferred("TX_RX_Field_BorderBrush", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_49, context));
            dictionary.AddDeferred("TX_RX_Field_BorderBrush_MouseOver", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_50, context));
            dictionary.AddDeferred("TX_RX_Field_BorderBrush_Focused", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_51, context));
            dictionary.AddDeferred("TX_RX_Field_SelectionBrush", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_52, context));
            // The data grid keys separate the header, normal rows, alternating rows and the
            // selected row's background and border. Alternating rows therefore have their own
            // value.
            dictionary.AddDeferred("DataGrid_Color_HeaderBackground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_53, context));
            dictionary.AddDeferred("DataGrid_Color_RowBackground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_54, context));
            dictionary.AddDeferred("DataGrid_Color_AlternatingRowBackground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_55, context));
            dictionary.AddDeferred("DataGrid_Color_RowBackground_Selected", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_56, context));
            dictionary.AddDeferred("DataGrid_Color_RowBorderBrush_Selected", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_57, context));
            // The three LastRequestRepresentation keys give the border, data and byte-number areas
            // their own backgrounds.
            dictionary.AddDeferred("LastRequestRepresentation_Color_BorderBackground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_58, context));
            dictionary.AddDeferred("LastRequestRepresentation_Color_DataBackground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_59, context));
            dictionary.AddDeferred("LastRequestRepresentation_Color_ByteNumberBackground", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_60, context));
            // The bit background keys form a Zero/One pair keyed by bit value, each with its own
            // builder.
            dictionary.AddDeferred("BinaryRepresentationd_Color_BitBackground_Zero", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_61, context));
            dictionary.AddDeferred("BinaryRepresentationd_Color_BitBackground_One", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_62, context));
            // The float representation keys separate the address background from the field
            // background.
            dictionary.AddDeferred("FloatRepresentation_Address_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_63, context));
            dictionary.AddDeferred("FloatRepresentation_Field_Background", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_64, context));
            // Build_65 is the last builder. Counting from Build_1 to here gives the 65 entries
            // reserved above.
            dictionary.AddDeferred("Macros_Edit_CommandItem_Selected", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlBuilders.Build_65, context));
            {
                // This block is scoped so that styledElement is visible only to the name-scope
                // check.
                global::Avalonia.StyledElement styledElement;
                // Casting through object lets the as test compile whatever the static relationship
                // between ResourceDictionary and StyledElement. The branch runs only when the
                // instance at run time is a StyledElement.
                if ((styledElement = (object)dictionary as global::Avalonia.StyledElement) is not null)
                {
                    // Attaching the context's name scope to the element lets names registered
                    // through this context be found from that element.
                    global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
                }
            }

            // This runs after every entry has been added, and it runs whether or not the scope was
            // attached above. The same context remains referenced by all 65 deferred factories.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// This is the convenience entry point: every call makes a separate dictionary and a
        /// separate context, so two calls never share resource instances through this method.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateDarkTheme(global::System.IServiceProvider serviceProvider)
        {
            // The dictionary starts empty, so the reservation inside PopulateDarkTheme comes to
            // exactly 65.
            var dictionary = new global::Avalonia.Controls.ResourceDictionary();
            // All 65 keys are present after this returns, but none of their values has been built
            // yet.
            PopulateDarkTheme(serviceProvider, dictionary);
            // The caller receives the populated dictionary. Each value is built on the first
            // lookup of its key.
            return dictionary;
        }
    }
}
