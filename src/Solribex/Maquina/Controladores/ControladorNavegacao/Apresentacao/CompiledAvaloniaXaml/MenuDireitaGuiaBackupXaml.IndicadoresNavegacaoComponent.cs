#pragma warning disable 1591

using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using Avalonia.Markup.Xaml;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;

// The compiled form of IndicadoresNavegacaoComponent.axaml and the .indicador styles, part of the
// one MenuDireitaGuiaBackupXaml so that it uses the nested runtime types (XamlIlContext, ...).
namespace CompiledAvaloniaXaml
{
public partial class MenuDireitaGuiaBackupXaml
{
    private const string IndicadoresUri = @"avares://Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao/Componentes/IndicadoresNavegacaoComponent.axaml";

    /// <summary>
    /// Adds rather than replaces: the three class styles and the component template are appended to
    /// whatever the given Styles already holds, in this order. The name scope is completed at the
    /// end, so every registration has to happen before that.
    /// </summary>
    public static unsafe void PopulateIndicatorStyles(IServiceProvider serviceProvider, Styles styles)
    {
        // The URI is the base for relative lookups made through this context. The namespace object
        // is the one shared instance, reused by every call.
        var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { IndicatorNamespaces.Singleton }, IndicadoresUri);
        context.RootObject = styles;
        context.IntermediateRoot = styles;

        var indicadorPanel = new Style();
        indicadorPanel.Selector = Selectors.Class(Selectors.OfType(null, typeof(StackPanel)), "indicador");
        indicadorPanel.Add(new Setter(Layoutable.WidthProperty, 310d));
        indicadorPanel.Add(new Setter(Layoutable.HeightProperty, 70d));
        indicadorPanel.Add(new Setter(Panel.BackgroundProperty, new ImmutableSolidColorBrush(4279242768U)));
        styles.Add(indicadorPanel);

        var indicadorText = new Style();
        indicadorText.Selector = Selectors.Class(Selectors.OfType(null, typeof(TextBlock)), "indicador");
        indicadorText.Add(new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center));
        indicadorText.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
        indicadorText.Add(new Setter(TextBlock.FontSizeProperty, 28d));
        indicadorText.Add(new Setter(TextBlock.FontWeightProperty, FontWeight.Bold));
        indicadorText.Add(new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(4293914607U)));
        styles.Add(indicadorText);

        var indicadorValor = new Style();
        // "indicador-valor" is a separate class from "indicador". A TextBlock carrying it gets
        // size 32 instead of 28, plus a zero margin.
        indicadorValor.Selector = Selectors.Class(Selectors.OfType(null, typeof(TextBlock)), "indicador-valor");
        indicadorValor.Add(new Setter(Layoutable.MarginProperty, new Thickness(0d, 0d, 0d, 0d)));
        indicadorValor.Add(new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center));
        indicadorValor.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
        indicadorValor.Add(new Setter(TextBlock.FontSizeProperty, 32d));
        indicadorValor.Add(new Setter(TextBlock.FontWeightProperty, FontWeight.Bold));
        indicadorValor.Add(new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(4293914607U)));
        styles.Add(indicadorValor);

        var componentStyle = new Style();
        componentStyle.Selector = Selectors.OfType(null, typeof(IndicadoresNavegacaoComponent));
        var template = new ControlTemplate();
        // The grid is not built here. BuildIndicatorGrid runs each time the template is applied,
        // so each component gets its own tree.
        template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>(
            (nint)(delegate*<IServiceProvider, object>)&IndicadoresNavegacaoBuilder.BuildIndicatorGrid,
            context);
        componentStyle.Add(new Setter(TemplatedControl.TemplateProperty, template));
        styles.Add(componentStyle);

        if ((object)styles is StyledElement nameScopeOwner)
        {
            NameScope.SetNameScope(nameScopeOwner, context.AvaloniaNameScope);
        }
        context.AvaloniaNameScope.Complete();
    }

    public static Styles BuildIndicatorStyles(IServiceProvider serviceProvider)
    {
        var styles = new Styles();
        PopulateIndicatorStyles(serviceProvider, styles);
        return styles;
    }

    /// <summary>Namespaces of the indicator styles.</summary>
    private sealed class IndicatorNamespaces : NamespacesXml
    {
        public static readonly IndicatorNamespaces Singleton = new IndicatorNamespaces();
    }

    private static class IndicadoresNavegacaoBuilder
    {
        /// <summary>
        /// Loaded by the first BuildIndicatorGrid call and reused by every later one.
        /// </summary>
        private static Styles indicadores;

        /// <summary>
        /// The grid of IndicadoresNavegacaoComponent.axaml: that file's Styles is loaded once, and
        /// each call builds a new tree from the content of its template.
        /// </summary>
        public static object BuildIndicatorGrid(IServiceProvider serviceProvider)
        {
            indicadores ??= (Styles)AvaloniaXamlLoader.Load(new Uri(IndicadoresUri));
            // This relies on the first style in that file having the ControlTemplate as its first
            // setter. If the file is reordered, one of these casts throws.
            var template = (ControlTemplate)((Setter)((Style)indicadores[0]).Setters[0]).Value;
            // If Load gives null, the method returns null rather than throwing.
            return TemplateContent.Load(template.Content)?.Result;
        }
    }
}
}

#pragma warning restore 1591
