using System;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>
    /// The deferred builders of Themes/Dark.axaml: each builds the brush of the key that
    /// PopulateDarkTheme registers with it.
    /// </summary>
    internal static class XamlBuilders
    {
        // MessageBox_Icon_Color_Infomation
        public static object Build_1(IServiceProvider P_0) => new SolidColorBrush(0xFF3FA9F5u);

        // MessageBox_Icon_Color_Warning
        public static object Build_2(IServiceProvider P_0) => new SolidColorBrush(0xFFF5B041u);

        // MessageBox_Icon_Color_Error
        public static object Build_3(IServiceProvider P_0) => new SolidColorBrush(0xFFE74C3Cu);

        // App_Color_Text
        public static object Build_4(IServiceProvider P_0) => new SolidColorBrush(0xFFE6E6E6u);

        // App_Color_Text_Bright
        public static object Build_5(IServiceProvider P_0) => new SolidColorBrush(0xFFFFFFFFu);

        // App_Color_Text_Back
        public static object Build_6(IServiceProvider P_0) => new SolidColorBrush(0xFF9A9A9Au);

        // App_Back_Color_Background
        public static object Build_7(IServiceProvider P_0) => new SolidColorBrush(0xFF1E1E1Eu);

        // App_Field_Color_Background
        public static object Build_8(IServiceProvider P_0) => new SolidColorBrush(0xFF2B2B2Bu);

        // Window_Color_BorderBrush
        public static object Build_9(IServiceProvider P_0) => new SolidColorBrush(0xFF3C3C3Cu);

        // Group_Color_BorderBrush
        public static object Build_10(IServiceProvider P_0) => new SolidColorBrush(0xFF4A4A4Au);

        // ResizeGrip_Color_Foreground
        public static object Build_11(IServiceProvider P_0) => new SolidColorBrush(0xFF6E6E6Eu);

        // WindowChrome_Color
        public static object Build_12(IServiceProvider P_0) => new SolidColorBrush(0xFF252526u);

        // WindowChrome_Color_Title
        public static object Build_13(IServiceProvider P_0) => new SolidColorBrush(0xFFE6E6E6u);

        // WindowChrome_Color_MinimizeApp_Background
        public static object Build_14(IServiceProvider P_0) => new SolidColorBrush(0xFF252526u);

        // WindowChrome_Color_MinimizeApp_MouseOver_Background
        public static object Build_15(IServiceProvider P_0) => new SolidColorBrush(0xFF3E3E40u);

        // WindowChrome_Color_MinimizeApp_Pressed_Background
        public static object Build_16(IServiceProvider P_0) => new SolidColorBrush(0xFF505052u);

        // WindowChrome_Color_CloseApp_Background
        public static object Build_17(IServiceProvider P_0) => new SolidColorBrush(0xFF252526u);

        // WindowChrome_Color_CloseApp_MouseOver_Background
        public static object Build_18(IServiceProvider P_0) => new SolidColorBrush(0xFFE81123u);

        // WindowChrome_Color_CloseApp_Pressed_Background
        public static object Build_19(IServiceProvider P_0) => new SolidColorBrush(0xFFB20F1Eu);

        // WindowChrome_Color_Button_Foreground
        public static object Build_20(IServiceProvider P_0) => new SolidColorBrush(0xFFE6E6E6u);

        // ToolBar_Icon_Settings
        public static object Build_21(IServiceProvider P_0) => new SolidColorBrush(0xFFB0B0B0u);

        // ToolBar_Icon_About
        public static object Build_22(IServiceProvider P_0) => new SolidColorBrush(0xFFB0B0B0u);

        // ToolBar_Icon_UserManual
        public static object Build_23(IServiceProvider P_0) => new SolidColorBrush(0xFFB0B0B0u);

        // ConnectionString_LedBrush_Active
        public static object Build_24(IServiceProvider P_0) => new SolidColorBrush(0xFF2ECC71u);

        // ConnectionString_LedBrush_Deactive
        public static object Build_25(IServiceProvider P_0) => new SolidColorBrush(0xFF555555u);

        // Settings_Color_PortNotFound_Background
        public static object Build_26(IServiceProvider P_0) => new SolidColorBrush(0xFF4A1F1Fu);

        // Settings_Color_PortNotFound_BorderBrush
        public static object Build_27(IServiceProvider P_0) => new SolidColorBrush(0xFFE74C3Cu);

        // Button_Color_Enabled_Background
        public static object Build_28(IServiceProvider P_0) => new SolidColorBrush(0xFF0E639Cu);

        // Button_Color_Enabled_Foreground
        public static object Build_29(IServiceProvider P_0) => new SolidColorBrush(0xFFFFFFFFu);

        // Button_Color_MouseOver_Background
        public static object Build_30(IServiceProvider P_0) => new SolidColorBrush(0xFF1177BBu);

        // Button_Color_Pressed_Background
        public static object Build_31(IServiceProvider P_0) => new SolidColorBrush(0xFF0B4F7Du);

        // Button_Color_Disabled_Background
        public static object Build_32(IServiceProvider P_0) => new SolidColorBrush(0xFF3A3A3Au);

        // Button_Color_Disabled_Foreground
        public static object Build_33(IServiceProvider P_0) => new SolidColorBrush(0xFF808080u);

        // Switcher_Color_Unchecked_Stroke
        public static object Build_34(IServiceProvider P_0) => new SolidColorBrush(0xFF9A9A9Au);

        // Switcher_Color_Checked
        public static object Build_35(IServiceProvider P_0) => new SolidColorBrush(0xFF1E90FFu);

        // Switcher_Color_Checked_PointerOver
        public static object Build_36(IServiceProvider P_0) => new SolidColorBrush(0xFF4AA8FFu);

        // MenuButton_Color_Foreground
        public static object Build_37(IServiceProvider P_0) => new SolidColorBrush(0xFFD0D0D0u);

        // ComboBox_Color_Enabled_Background
        public static object Build_38(IServiceProvider P_0) => new SolidColorBrush(0xFF333337u);

        // ComboBox_Color_MouseOver_Background
        public static object Build_39(IServiceProvider P_0) => new SolidColorBrush(0xFF3E3E42u);

        // ComboBox_Color_Pressed_Background
        public static object Build_40(IServiceProvider P_0) => new SolidColorBrush(0xFF2D2D30u);

        // ComboBox_Color_Disabled_Background
        public static object Build_41(IServiceProvider P_0) => new SolidColorBrush(0xFF2A2A2Au);

        // TextInputField_Color_Enabled_Background
        public static object Build_42(IServiceProvider P_0) => new SolidColorBrush(0xFF333337u);

        // TextInputField_Color_Disabled_Background
        public static object Build_43(IServiceProvider P_0) => new SolidColorBrush(0xFF2A2A2Au);

        // TextInputField_Color_BorderBrush_Error
        public static object Build_44(IServiceProvider P_0) => new SolidColorBrush(0xFFE74C3Cu);

        // TextInputField_Color_ValidationMessage
        public static object Build_45(IServiceProvider P_0) => new SolidColorBrush(0xFFFF6B6Bu);

        // GridSplitter_Color_Background
        public static object Build_46(IServiceProvider P_0) => new SolidColorBrush(0xFF3C3C3Cu);

        // TX_RX_Field_Background
        public static object Build_47(IServiceProvider P_0) => new SolidColorBrush(0xFF141414u);

        // TX_RX_Field_Foreground
        public static object Build_48(IServiceProvider P_0) => new SolidColorBrush(0xFFD4D4D4u);

        // TX_RX_Field_BorderBrush
        public static object Build_49(IServiceProvider P_0) => new SolidColorBrush(0xFF3C3C3Cu);

        // TX_RX_Field_BorderBrush_MouseOver
        public static object Build_50(IServiceProvider P_0) => new SolidColorBrush(0xFF5A5A5Au);

        // TX_RX_Field_BorderBrush_Focused
        public static object Build_51(IServiceProvider P_0) => new SolidColorBrush(0xFF1E90FFu);

        // TX_RX_Field_SelectionBrush
        public static object Build_52(IServiceProvider P_0) => new SolidColorBrush(0xFF264F78u);

        // DataGrid_Color_HeaderBackground
        public static object Build_53(IServiceProvider P_0) => new SolidColorBrush(0xFF2D2D30u);

        // DataGrid_Color_RowBackground
        public static object Build_54(IServiceProvider P_0) => new SolidColorBrush(0xFF1E1E1Eu);

        // DataGrid_Color_AlternatingRowBackground
        public static object Build_55(IServiceProvider P_0) => new SolidColorBrush(0xFF252526u);

        // DataGrid_Color_RowBackground_Selected
        public static object Build_56(IServiceProvider P_0) => new SolidColorBrush(0xFF264F78u);

        // DataGrid_Color_RowBorderBrush_Selected
        public static object Build_57(IServiceProvider P_0) => new SolidColorBrush(0xFF1E90FFu);

        // LastRequestRepresentation_Color_BorderBackground
        public static object Build_58(IServiceProvider P_0) => new SolidColorBrush(0xFF252526u);

        // LastRequestRepresentation_Color_DataBackground
        public static object Build_59(IServiceProvider P_0) => new SolidColorBrush(0xFFD9E8F5u);

        // LastRequestRepresentation_Color_ByteNumberBackground
        public static object Build_60(IServiceProvider P_0) => new SolidColorBrush(0xFFB8C7D6u);

        // BinaryRepresentationd_Color_BitBackground_Zero
        public static object Build_61(IServiceProvider P_0) => new SolidColorBrush(0xFFC8C8C8u);

        // BinaryRepresentationd_Color_BitBackground_One
        public static object Build_62(IServiceProvider P_0) => new SolidColorBrush(0xFF7FD88Fu);

        // FloatRepresentation_Address_Background
        public static object Build_63(IServiceProvider P_0) => new SolidColorBrush(0xFFB8C7D6u);

        // FloatRepresentation_Field_Background
        public static object Build_64(IServiceProvider P_0) => new SolidColorBrush(0xFF2B2B2Bu);

        // Macros_Edit_CommandItem_Selected
        public static object Build_65(IServiceProvider P_0) => new SolidColorBrush(0xFF264F78u);
    }
}
