/*
 * Answers the compiled XAML runtime's request for XML namespace info with one fixed map. The map
 * lists five CLR namespaces across two Avalonia assemblies. One shared SharedServices instance
 * exists, and each nested ControlStyles class adds its own Singleton of its own type. These
 * subclasses add no members, so every instance returns the same map contents.
 */
using System.Collections.Generic;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace CompiledAvaloniaXaml
{
    /// <summary>
    /// The XML namespace info of the theme and style files: each declares only Avalonia's default
    /// namespace, which holds the types they name.
    /// </summary>
    internal class SharedServices : IAvaloniaXamlIlXmlNamespaceInfoProvider
    {
        /// <summary>
        /// Created once when the type is first used and then reused by every caller of Singleton.
        /// </summary>
        public static SharedServices Singleton { get; } = new();

        /// <summary>
        /// Each instance builds its own dictionary once, in its initializer, and then only reads
        /// it. The entries are listed in the order the types are searched.
        /// </summary>
        public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; } = new Dictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>>
        {
            [""] = new[]
            {
                new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls" },
                new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.Controls.Presenters", ClrAssemblyName = "Avalonia.Controls" },
                new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.Controls.Shapes", ClrAssemblyName = "Avalonia.Controls" },
                new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.Media", ClrAssemblyName = "Avalonia.Base" },
                new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.Styling", ClrAssemblyName = "Avalonia.Base" }
            }
        };
    }

    public partial class ControlStyles
    {
        internal sealed class RadioButtonStyleSingleton : SharedServices
        {
            /// <summary>
            /// The new modifier hides the base Singleton. RadioButtonStyleSingleton.Singleton and
            /// SharedServices.Singleton are therefore separate objects, with one instance of each
            /// subclass.
            /// </summary>
            public static new RadioButtonStyleSingleton Singleton { get; } = new();
        }

        internal sealed class SelectableTextBlockStyleSingleton : SharedServices
        {
            public static new SelectableTextBlockStyleSingleton Singleton { get; } = new();
        }

        internal sealed class TabItemStyleSingleton : SharedServices
        {
            public static new TabItemStyleSingleton Singleton { get; } = new();
        }

        internal sealed class TextBlockStyleSingleton : SharedServices
        {
            public static new TextBlockStyleSingleton Singleton { get; } = new();
        }
    }
}
