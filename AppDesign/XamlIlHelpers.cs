using Avalonia.Data.Core;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal static class XamlIlHelpers
    {
        private static IPropertyInfo? s_setterValue;

        /// <summary>
        /// Setter.Value, the property whose values the style files provide through markup
        /// extensions.
        /// </summary>
        public static IPropertyInfo SetterValueProperty()
        {
            return s_setterValue ??= new ClrPropertyInfo("Value", target => ((Setter)target).Value, (target, value) => ((Setter)target).Value = value, typeof(object));
        }
    }
}
