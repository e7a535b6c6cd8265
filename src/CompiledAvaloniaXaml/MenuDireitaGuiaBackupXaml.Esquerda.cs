using System;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Core;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;

namespace CompiledAvaloniaXaml
{
    /// <summary>
    /// The left-guide members that PopulateLeftGuideStyles and the LayoutClosure builders call:
    /// the resources of MenuEsquerdaGuiaStyles.axaml and the template of MenuEsquerdaGuia.
    /// </summary>
    public partial class MenuDireitaGuiaBackupXaml
    {
        private partial class LayoutClosure
        {
            /// <summary>Key of MenuEsquerdaGuia's template in MenuEsquerdaGuiaStyles.axaml.</summary>
            private const string ChaveTemplateMenuEsquerda = "MenuEsquerdaGuiaTemplate";

            // Icons (IconDireitoMenuDireito, IconCheck, RealinharEsquerda, RealinharCentro,
            // RealinharPontoZero, RealinharDireita): their drawings are not in the tree, so each is a
            // blank placeholder geometry.
            public static object Build_1(IServiceProvider serviceProvider) => new StreamGeometry();

            public static object Build_2(IServiceProvider serviceProvider) => new StreamGeometry();

            public static object Build_3(IServiceProvider serviceProvider) => new StreamGeometry();

            public static object Build_4(IServiceProvider serviceProvider) => new StreamGeometry();

            public static object Build_5(IServiceProvider serviceProvider) => new StreamGeometry();

            public static object Build_6(IServiceProvider serviceProvider) => new StreamGeometry();

            /// <summary>
            /// BoolGroupButtonConverter: the same converter as the right menu's (checks a GroupButton
            /// when BufferSelecionado equals its parameter, writes the parameter back when checked).
            /// </summary>
            public static object Build_7(IServiceProvider serviceProvider) => new MenuDireitaGuiaBuilder.BoolGroupButtonConverter();

            /// <summary>PopupBufferBordaduraTemplate: the border-pass pop-up of BuildLayout.</summary>
            public static object Build_8(IServiceProvider serviceProvider) =>
                new DataTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(BuildLayout, serviceProvider) };

            /// <summary>
            /// PopupSetaBandeira. No file holds its content, so in its plainest form it shows the
            /// content the dialog is opened with.
            /// </summary>
            public static object Build_10(IServiceProvider serviceProvider) =>
                new DataTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(BuildSetaBandeira, serviceProvider) };

            private static object BuildSetaBandeira(IServiceProvider serviceProvider)
            {
                var conteudo = new ContentControl();
                conteudo.Bind(ContentControl.ContentProperty, new ReflectionBinding());
                return conteudo;
            }

            /// <summary>
            /// The template of MenuEsquerdaGuia: a new tree from the ControlTemplate that
            /// MenuEsquerdaGuiaStyles.axaml holds.
            /// </summary>
            public static object BuildRoot(IServiceProvider serviceProvider) =>
                TemplateContent.Load(((ControlTemplate)new StaticResourceExtension(ChaveTemplateMenuEsquerda).ProvideValue(serviceProvider)).Content)?.Result;
        }

        /// <summary>
        /// The properties of BotaoBarraInfo3D that LayoutClosure.BuildGuideButton binds.
        /// </summary>
        private static partial class XamlIlHelpers
        {
            private static IPropertyInfo Guia<T>(string nome, Func<BotaoBarraInfo3D, T> ler, Action<BotaoBarraInfo3D, T> escrever) =>
                new ClrPropertyInfo(nome, o => ler((BotaoBarraInfo3D)o), (o, v) => escrever((BotaoBarraInfo3D)o, (T)v), typeof(T));

            public static IPropertyInfo GuideCommandProperty() =>
                Guia(nameof(BotaoBarraInfo3D.Comando), b => b.Comando, (b, v) => b.Comando = v);

            public static IPropertyInfo GuideEnabledProperty() =>
                Guia(nameof(BotaoBarraInfo3D.Habilitado), b => b.Habilitado, (b, v) => b.Habilitado = v);

            public static IPropertyInfo GuideVisibleProperty() =>
                Guia(nameof(BotaoBarraInfo3D.Visivel), b => b.Visivel, (b, v) => b.Visivel = v);

            public static IPropertyInfo GuideFontSizeProperty() =>
                Guia(nameof(BotaoBarraInfo3D.TamanhoFonte), b => b.TamanhoFonte, (b, v) => b.TamanhoFonte = v);

            public static IPropertyInfo GuideIconHeightProperty() =>
                Guia(nameof(BotaoBarraInfo3D.AlturaIcone), b => b.AlturaIcone, (b, v) => b.AlturaIcone = v);

            public static IPropertyInfo GuideIconWidthProperty() =>
                Guia(nameof(BotaoBarraInfo3D.LarguraIcone), b => b.LarguraIcone, (b, v) => b.LarguraIcone = v);

            public static IPropertyInfo GuideIconMarginProperty() =>
                Guia(nameof(BotaoBarraInfo3D.MargemIcone), b => b.MargemIcone, (b, v) => b.MargemIcone = v);

            public static IPropertyInfo GuideIconProperty() =>
                Guia(nameof(BotaoBarraInfo3D.Icone), b => b.Icone, (b, v) => b.Icone = v);

            public static IPropertyInfo GuideTextProperty() =>
                Guia(nameof(BotaoBarraInfo3D.Texto), b => b.Texto, (b, v) => b.Texto = v);

            public static IPropertyInfo GuideTextMarginProperty() =>
                Guia(nameof(BotaoBarraInfo3D.MargemTexto), b => b.MargemTexto, (b, v) => b.MargemTexto = v);
        }
    }
}
