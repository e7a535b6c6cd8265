using System;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>
    /// The left-guide members that PopulateLeftGuideStyles and MenuEsquerdaGuiaBuilder call:
    /// the resources of MenuEsquerdaGuiaStyles.axaml and the template of MenuEsquerdaGuia.
    /// </summary>
    public partial class MenuDireitaGuiaBackupXaml
    {
        private partial class MenuEsquerdaGuiaBuilder
        {
            /// <summary>Key of MenuEsquerdaGuia's template in MenuEsquerdaGuiaStyles.axaml.</summary>
            private const string ChaveTemplateMenuEsquerda = "MenuEsquerdaGuiaTemplate";

            // Icons (IconDireitoMenuDireito, IconCheck, RealinharEsquerda, RealinharCentro,
            // RealinharPontoZero, RealinharDireita): their drawings are not in the tree, so each is a
            // blank placeholder geometry.
            public static object BuildIconDireitoMenuDireito(IServiceProvider serviceProvider) => new StreamGeometry();

            public static object BuildIconCheck(IServiceProvider serviceProvider) => new StreamGeometry();

            public static object BuildRealinharEsquerda(IServiceProvider serviceProvider) => new StreamGeometry();

            public static object BuildRealinharCentro(IServiceProvider serviceProvider) => new StreamGeometry();

            public static object BuildRealinharPontoZero(IServiceProvider serviceProvider) => new StreamGeometry();

            public static object BuildRealinharDireita(IServiceProvider serviceProvider) => new StreamGeometry();

            /// <summary>
            /// BoolGroupButtonConverter: the same converter as the right menu's (checks a GroupButton
            /// when BufferSelecionado equals its parameter, writes the parameter back when checked).
            /// </summary>
            public static object BuildBoolGroupButtonConverter(IServiceProvider serviceProvider) => new MenuDireitaGuiaBuilder.BoolGroupButtonConverter();

            /// <summary>PopupBufferBordaduraTemplate: the border-pass pop-up of BuildLayout.</summary>
            public static object BuildPopupBufferBordaduraTemplate(IServiceProvider serviceProvider) => MenuDireitaGuiaBuilder.DialogTemplate(BuildPopupBufferBordadura, serviceProvider);

            /// <summary>
            /// PopupSetaBandeira. No file holds its content, so in its plainest form it shows the
            /// content the dialog is opened with.
            /// </summary>
            public static object BuildPopupSetaBandeiraTemplate(IServiceProvider serviceProvider) => MenuDireitaGuiaBuilder.DialogTemplate(BuildPopupSetaBandeira, serviceProvider);

            private static object BuildPopupSetaBandeira(IServiceProvider serviceProvider)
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
    }
}
