/*
 * Supplies the service provider that Avalonia's compiled XAML runtime passes through object
 * construction. Context keeps a stack of the objects being built. The builder pushes each parent
 * before setting its children and pops it afterwards. Markup extensions then query the same object
 * for the target object, the target property, the root, the base URI and the name scope. Any other
 * request is tried against the static providers and then passed to the parent provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace CompiledAvaloniaXaml
{
    internal static class XamlIlContext
    {
        /// <summary>
        /// The service provider that a compiled XAML file is built with: the parents being built
        /// (innermost last), the root object, the name scope, the target of the value being
        /// provided, the file's URI and its static providers; other services come from the parent
        /// provider, which may be null.
        /// </summary>
        public sealed class Context<TTarget> : IServiceProvider, IAvaloniaXamlIlEagerParentStackProvider, IRootObjectProvider, IProvideValueTarget, IUriContext
        {
            private readonly IServiceProvider? _parentServiceProvider;
            private readonly object[] _staticProviders;
            private readonly List<object> _parentsStack = new();

            public Context(IServiceProvider parentServiceProvider, object[] staticProviders, string baseUri)
            {
                _parentServiceProvider = parentServiceProvider;
                _staticProviders = staticProviders;
                BaseUri = new Uri(baseUri);
                // Takes the parent provider's name scope when it has one, so names registered
                // while building this file go into the same scope as the enclosing content.
                // Otherwise it starts a new NameScope.
                AvaloniaNameScope = parentServiceProvider?.GetService(typeof(INameScope)) as INameScope ?? new NameScope();
            }

            public TTarget RootObject { get; set; } = default!;

            public object IntermediateRoot { get; set; } = null!;

            public INameScope AvaloniaNameScope { get; }

            public object? ProvideTargetProperty { get; set; }

            public Uri BaseUri { get; set; }

            public void PushParent(object parent) => _parentsStack.Add(parent);

            /// <summary>
            /// Every PopParent must follow a matching PushParent. With nothing pushed, RemoveAt(-1)
            /// throws ArgumentOutOfRangeException.
            /// </summary>
            public void PopParent() => _parentsStack.RemoveAt(_parentsStack.Count - 1);

            object IRootObjectProvider.RootObject => RootObject!;

            object IRootObjectProvider.IntermediateRootObject => IntermediateRoot;

            /// <summary>
            /// The target object is the parent pushed most recently. Reading it while the stack is
            /// empty throws.
            /// </summary>
            object IProvideValueTarget.TargetObject => _parentsStack[^1];

            object IProvideValueTarget.TargetProperty => ProvideTargetProperty!;

            public IReadOnlyList<object> DirectParentsStack => _parentsStack;

            public IAvaloniaXamlIlEagerParentStackProvider? ParentProvider =>
                _parentServiceProvider?.GetService(typeof(IAvaloniaXamlIlParentStackProvider)) is IAvaloniaXamlIlParentStackProvider parent
                    ? XamlIlRuntimeHelpers.AsEagerParentStackProvider(parent)
                    : null;

            /// <summary>
            /// Yields parents from the innermost outwards. For example, after pushing a Window and
            /// then a Grid, it yields Grid, then Window, then the parent provider's parents, or
            /// nothing further if there is no parent provider.
            /// </summary>
            public IEnumerable<object> Parents =>
                Enumerable.Reverse(_parentsStack).Concat(ParentProvider?.Parents ?? Enumerable.Empty<object>());

            /// <summary>
            /// The context does not implement INameScope, so that request is answered first from
            /// the stored scope. Requests for any interface the context implements, including
            /// IServiceProvider itself, return this. Next, the static providers are checked in
            /// array order, and the first match wins. Anything else goes to the parent provider, or
            /// returns null if there is none.
            /// </summary>
            public object? GetService(Type serviceType)
            {
                if (serviceType == typeof(INameScope))
                    return AvaloniaNameScope;
                if (serviceType.IsInstanceOfType(this))
                    return this;
                foreach (var provider in _staticProviders)
                    if (serviceType.IsInstanceOfType(provider))
                        return provider;
                return _parentServiceProvider?.GetService(serviceType);
            }
        }
    }
}
