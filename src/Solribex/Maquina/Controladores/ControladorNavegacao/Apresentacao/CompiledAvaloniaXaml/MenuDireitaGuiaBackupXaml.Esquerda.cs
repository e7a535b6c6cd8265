using System;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Core;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;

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
            public static object Build_8(IServiceProvider serviceProvider) => MenuDireitaGuiaBuilder.DialogTemplate(BuildLayout, serviceProvider);

            /// <summary>
            /// PopupSetaBandeira. No file holds its content, so in its plainest form it shows the
            /// content the dialog is opened with.
            /// </summary>
            public static object Build_10(IServiceProvider serviceProvider) => MenuDireitaGuiaBuilder.DialogTemplate(BuildSetaBandeira, serviceProvider);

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
        /// The properties of BotaoBarraInfo3D that LayoutClosure.BuildGuideButton binds: the same
        /// ones the right menu's button (MenuDireitaGuiaBuilder.Build) reads.
        /// </summary>
        private static partial class XamlIlHelpers
        {
            public static IPropertyInfo GuideCommandProperty() => ol();
            public static IPropertyInfo GuideEnabledProperty() => op();
            public static IPropertyInfo GuideVisibleProperty() => os();
            public static IPropertyInfo GuideFontSizeProperty() => ou();
            public static IPropertyInfo GuideIconHeightProperty() => ow();
            public static IPropertyInfo GuideIconWidthProperty() => pa();
            public static IPropertyInfo GuideIconMarginProperty() => oy();
            public static IPropertyInfo GuideIconProperty() => pc();
            public static IPropertyInfo GuideTextProperty() => pe();
            public static IPropertyInfo GuideTextMarginProperty() => pg();
        }
    }
}
