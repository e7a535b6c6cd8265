/*
 * Fills an Avalonia Styles collection for two guide menu controls, MenuDireitaGuia and
 * MenuEsquerdaGuia, each through a Populate method and a Build wrapper that creates a new Styles
 * and populates it. Each Populate method creates a XAML context from the given service provider, a
 * namespace-info singleton and a base URI. It then registers named resources whose values are
 * built only on lookup, by calling the matching static builder method. Last, it adds one Style
 * that gives every instance of the control type a ControlTemplate whose visual tree is also built
 * lazily.
 */
namespace CompiledAvaloniaXaml
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public partial class MenuDireitaGuiaBackupXaml
    {
        /// <summary>
        /// Fills an existing Styles instance in place, so it can be given an object that already
        /// holds entries. Its own ten resource entries and one Style are added to whatever x
        /// already contains.
        /// </summary>
        public static void PopulateRightGuideStyles(global::System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles x)
        {
            // The context carries the service provider, namespace info and base URI into every
            // deferred factory below, since each factory captures ct and resolves its content
            // later, not during this call.
            var ct = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[] {
            RightGuideNamespaces.Singleton,
        }, BaseUriDireita);
            // Marks x as both the root and the intermediate root of the context, before any
            // children are created, so the factories that capture ct refer to this Styles object.
            ct.RootObject = x;
            ct.IntermediateRoot = x;
            // Starts the parent stack with x. Each later PushParent nests one level deeper, and
            // the four PopParent calls unwind it in reverse order; an unpaired push or pop would
            // leave the stack wrong for the objects built after it.
            ct.PushParent(x);
            var dictionary = x.Resources as global::Avalonia.Controls.ResourceDictionary;
            // Reserves room for ten more entries, one per AddDeferred call below. If Resources is
            // not a ResourceDictionary, the reservation is simply skipped.
            if (dictionary != null)
                dictionary.EnsureCapacity(dictionary.Count + 10);
            // Unlike the check above, this direct cast throws InvalidCastException when Resources
            // is some other type.
            var resources = (global::Avalonia.Controls.ResourceDictionary)x.Resources;
            // AddDeferred stores a factory instead of a value, so the icon or template is built
            // only when the key is looked up. The keys are unique within this method.
            resources.AddDeferred("IconDireitoMenuDireito", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuDireitaGuiaBuilder.BuildIconDireitoMenuDireito(s);
            }, ct));
            resources.AddDeferred("IconCheck", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuDireitaGuiaBuilder.BuildIconCheck(s);
            }, ct));
            resources.AddDeferred("RealinharEsquerda", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuDireitaGuiaBuilder.BuildRealinharEsquerda(s);
            }, ct));
            resources.AddDeferred("RealinharCentro", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuDireitaGuiaBuilder.BuildRealinharCentro(s);
            }, ct));
            resources.AddDeferred("RealinharPontoZero", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuDireitaGuiaBuilder.BuildRealinharPontoZero(s);
            }, ct));
            resources.AddDeferred("RealinharDireita", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuDireitaGuiaBuilder.BuildRealinharDireita(s);
            }, ct));
            resources.AddDeferred("CurvaLivreIcon", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuDireitaGuiaBuilder.BuildCurvaLivreIcon(s);
            }, ct));
            // The converter is registered like the icons, so it too is created on first use
            // through the same context.
            resources.AddDeferred("BoolGroupButtonConverter", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuDireitaGuiaBuilder.BuildBoolGroupButtonConverter(s);
            }, ct));
            // This popup template is present only in the right-guide dictionary. CurvaLivreIcon
            // above is also right-only, which is why this method reserves ten entries and the left
            // one reserves nine.
            resources.AddDeferred("PopupGerenciarAbTemplate", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuDireitaGuiaBuilder.BuildPopupGerenciarAbTemplate(s);
            }, ct));
            resources.AddDeferred("PopupBufferBordaduraTemplate", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuDireitaGuiaBuilder.BuildPopupBufferBordaduraTemplate(s);
            }, ct));
            var style = new global::Avalonia.Styling.Style();
            ct.PushParent(style);
            // A type selector with no previous selector matches controls of exactly this type.
            style.Selector = global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes.MenuDireitaGuia));
            var setter = new global::Avalonia.Styling.Setter();
            ct.PushParent(setter);
            // The setter targets TemplatedControl.TemplateProperty, so applying the style replaces
            // the matched control's template.
            setter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
            var template = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
            ct.PushParent(template);
            // Content is a factory, not a built tree. One ControlTemplate instance is shared by
            // every matched control, and each use calls BuildMenuDireitaGuiaTree to get a fresh
            // tree.
            template.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<global::Avalonia.Controls.Control>((global::System.IServiceProvider s) =>
            {
                return MenuDireitaGuiaBuilder.BuildMenuDireitaGuiaTree(s);
            }, ct);
            // Pops the template before the setter takes it as its Value, then pops the setter
            // before it is added to the style, then the style before it joins x. Each object
            // leaves the stack before it is attached to its parent.
            ct.PopParent();
            setter.Value = template;
            ct.PopParent();
            style.Add(setter);
            ct.PopParent();
            x.Add(style);
            ct.PopParent();
            // The name scope is attached only when x is also a StyledElement. Complete runs in
            // either case, which closes the scope to further name registrations.
            var styledElement = (object)x as global::Avalonia.StyledElement;
            if (styledElement != null)
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, ct.AvaloniaNameScope);
            ct.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Convenience entry point: creates an empty Styles, fills it through
        /// PopulateRightGuideStyles, and returns it.
        /// </summary>
        public static global::Avalonia.Styling.Styles BuildRightGuideStyles(global::System.IServiceProvider serviceProvider)
        {
            var x = new global::Avalonia.Styling.Styles();
            PopulateRightGuideStyles(serviceProvider, x);
            return x;
        }

        /// <summary>
        /// Follows the same steps as PopulateRightGuideStyles, but for MenuEsquerdaGuia, with its
        /// own builder class and a literal avares URI as base.
        /// </summary>
        public static void PopulateLeftGuideStyles(global::System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles x)
        {
            var ct = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[] {
            LeftGuideNamespaces.Singleton,
        }, "avares://Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao/Componentes/MenuEsquerdaGuia.axaml");
            ct.RootObject = x;
            ct.IntermediateRoot = x;
            ct.PushParent(x);
            var dictionary = x.Resources as global::Avalonia.Controls.ResourceDictionary;
            if (dictionary != null)
                dictionary.EnsureCapacity(dictionary.Count + 9);
            var resources = (global::Avalonia.Controls.ResourceDictionary)x.Resources;
            resources.AddDeferred("IconDireitoMenuDireito", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuEsquerdaGuiaBuilder.BuildIconDireitoMenuDireito(s);
            }, ct));
            resources.AddDeferred("IconCheck", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuEsquerdaGuiaBuilder.BuildIconCheck(s);
            }, ct));
            resources.AddDeferred("RealinharEsquerda", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuEsquerdaGuiaBuilder.BuildRealinharEsquerda(s);
            }, ct));
            resources.AddDeferred("RealinharCentro", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuEsquerdaGuiaBuilder.BuildRealinharCentro(s);
            }, ct));
            resources.AddDeferred("RealinharPontoZero", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuEsquerdaGuiaBuilder.BuildRealinharPontoZero(s);
            }, ct));
            resources.AddDeferred("RealinharDireita", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuEsquerdaGuiaBuilder.BuildRealinharDireita(s);
            }, ct));
            resources.AddDeferred("BoolGroupButtonConverter", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuEsquerdaGuiaBuilder.BuildBoolGroupButtonConverter(s);
            }, ct));
            resources.AddDeferred("PopupBufferBordaduraTemplate", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuEsquerdaGuiaBuilder.BuildPopupBufferBordaduraTemplate(s);
            }, ct));
            // The key PopupSetaBandeira differs from the builder name
            // BuildPopupSetaBandeiraTemplate, so lookups must use the shorter key.
            resources.AddDeferred("PopupSetaBandeira", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((global::System.IServiceProvider s) =>
            {
                return MenuEsquerdaGuiaBuilder.BuildPopupSetaBandeiraTemplate(s);
            }, ct));
            var style = new global::Avalonia.Styling.Style();
            ct.PushParent(style);
            style.Selector = global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes.MenuEsquerdaGuia));
            var setter = new global::Avalonia.Styling.Setter();
            ct.PushParent(setter);
            setter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
            var template = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
            ct.PushParent(template);
            // Each control that gets this template receives a new tree from
            // MenuEsquerdaGuiaBuilder.BuildRoot, built when the template is applied.
            template.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<global::Avalonia.Controls.Control>((global::System.IServiceProvider s) =>
            {
                return MenuEsquerdaGuiaBuilder.BuildRoot(s);
            }, ct);
            ct.PopParent();
            setter.Value = template;
            ct.PopParent();
            style.Add(setter);
            ct.PopParent();
            x.Add(style);
            // This final pop balances the PushParent(x) at the start and leaves the context stack
            // empty.
            ct.PopParent();
            var styledElement = (object)x as global::Avalonia.StyledElement;
            if (styledElement != null)
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, ct.AvaloniaNameScope);
            ct.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Returns a newly built Styles for the left guide, filled through PopulateLeftGuideStyles
        /// with the given service provider.
        /// </summary>
        public static global::Avalonia.Styling.Styles BuildLeftGuideStyles(global::System.IServiceProvider serviceProvider)
        {
            var x = new global::Avalonia.Styling.Styles();
            PopulateLeftGuideStyles(serviceProvider, x);
            return x;
        }
    }
}
