using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace CompiledAvaloniaXaml
{
    /// <summary>
    /// The runtime pieces that the XAML compiler generates for its own output, written here for the
    /// hand-kept builders of this class. They are nested so that they never clash with the
    /// CompiledAvaloniaXaml types that Avalonia's compiler emits into this assembly.
    /// </summary>
    public partial class MenuDireitaGuiaBackupXaml
    {
        private const string BaseUriDireita = "avares://Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao/Componentes/MenuDireitaGuia.axaml";

        /// <summary>
        /// The context a builder runs in: it takes the root object of the provider it is given,
        /// so the lookups made while the tree is built see the resources of the file that holds it.
        /// </summary>
        private static XamlIlContext.Context<global::Avalonia.Styling.Styles> CreateContext(IServiceProvider serviceProvider)
        {
            var context = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[] { RightGuideNamespaces.Singleton }, BaseUriDireita);
            if (serviceProvider?.GetService(typeof(IRootObjectProvider)) is IRootObjectProvider root)
                context.RootObject = root.RootObject as global::Avalonia.Styling.Styles;
            return context;
        }

        private static class XamlIlContext
        {
            /// <summary>
            /// Service provider of one build: the parent stack of the elements being built, the
            /// name scope they register in, the root object and the target of the markup extension
            /// being resolved. Whatever it does not know is asked of the provider it was made from.
            /// </summary>
            public class Context<TTarget> : IServiceProvider, ITypeDescriptorContext, IRootObjectProvider,
                IAvaloniaXamlIlParentStackProvider, IProvideValueTarget, IUriContext
            {
                private readonly IServiceProvider _parent;
                private readonly object[] _staticProviders;
                private readonly List<object> _parents = new List<object>();

                public Context(IServiceProvider parent, object[] staticProviders, string baseUri)
                {
                    _parent = parent;
                    _staticProviders = staticProviders ?? Array.Empty<object>();
                    BaseUri = baseUri == null ? null : new Uri(baseUri);
                    AvaloniaNameScope = parent?.GetService(typeof(INameScope)) as INameScope ?? new NameScope();
                }

                public TTarget RootObject { get; set; }
                public object IntermediateRoot { get; set; }
                public INameScope AvaloniaNameScope { get; }
                public object ProvideTargetProperty { get; set; }
                public Uri BaseUri { get; set; }

                public void PushParent(object parent) => _parents.Add(parent);
                public void PopParent() => _parents.RemoveAt(_parents.Count - 1);

                public IEnumerable<object> Parents =>
                    Enumerable.Reverse(_parents).Concat(
                        (_parent?.GetService(typeof(IAvaloniaXamlIlParentStackProvider)) as IAvaloniaXamlIlParentStackProvider)?.Parents
                        ?? Enumerable.Empty<object>());

                object IRootObjectProvider.RootObject =>
                    (object)RootObject ?? (_parent?.GetService(typeof(IRootObjectProvider)) as IRootObjectProvider)?.RootObject ?? IntermediateRoot;
                object IRootObjectProvider.IntermediateRootObject => IntermediateRoot;
                object IProvideValueTarget.TargetObject => _parents.Count > 0 ? _parents[^1] : null;
                object IProvideValueTarget.TargetProperty => ProvideTargetProperty;

                public object GetService(Type serviceType)
                {
                    if (serviceType == typeof(INameScope))
                        return AvaloniaNameScope;
                    if (serviceType.IsInstanceOfType(this))
                        return this;
                    foreach (var provider in _staticProviders)
                        if (serviceType.IsInstanceOfType(provider))
                            return provider;
                    return _parent?.GetService(serviceType);
                }

                IContainer ITypeDescriptorContext.Container => null;
                object ITypeDescriptorContext.Instance => ((IProvideValueTarget)this).TargetObject;
                PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor => null;
                bool ITypeDescriptorContext.OnComponentChanging() => false;
                void ITypeDescriptorContext.OnComponentChanged() { }
            }
        }

        /// <summary>
        /// The XML namespaces a file declares, handed to the context as a static provider.
        /// </summary>
        private class NamespacesXml : IAvaloniaXamlIlXmlNamespaceInfoProvider
        {
            public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; } =
                new Dictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>>();
        }

        /// <summary>Namespaces of the right-guide styles.</summary>
        private sealed class RightGuideNamespaces : NamespacesXml
        {
            public static readonly RightGuideNamespaces Singleton = new RightGuideNamespaces();
        }

        /// <summary>Namespaces of the left-guide styles.</summary>
        private sealed class LeftGuideNamespaces : NamespacesXml
        {
            public static readonly LeftGuideNamespaces Singleton = new LeftGuideNamespaces();
        }
    }
}
