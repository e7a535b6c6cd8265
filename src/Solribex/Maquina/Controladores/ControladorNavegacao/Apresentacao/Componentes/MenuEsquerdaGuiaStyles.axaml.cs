using System;
using Avalonia.Markup.Xaml;
using CompiledAvaloniaXaml;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes
{
    /// <summary>
    /// The left-guide styles: the paired .axaml holds MenuEsquerdaGuia's template, and
    /// PopulateLeftGuideStyles adds the resources that template looks up (icons,
    /// BoolGroupButtonConverter, PopupBufferBordaduraTemplate, PopupSetaBandeira) and the style that
    /// gives MenuEsquerdaGuia that template.
    /// </summary>
    public partial class MenuEsquerdaGuiaStyles : Avalonia.Styling.Styles
    {
        public MenuEsquerdaGuiaStyles(IServiceProvider sp = null)
        {
            AvaloniaXamlLoader.Load(sp, this);
            MenuDireitaGuiaBackupXaml.PopulateLeftGuideStyles(sp, this);
        }
    }
}
