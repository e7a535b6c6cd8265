using System;
using Avalonia.Markup.Xaml;
using CompiledAvaloniaXaml;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes
{
    /// <summary>
    /// The right-guide styles (included by VeiculoStyles.axaml): MenuDireitaGuia's template
    /// (BuildMenuDireitaGuiaTree) with its icons, BoolGroupButtonConverter and pop-up templates,
    /// and MenuDireitaGuiaBackup's template (BuildMenuDireitaRoot) with its own pop-up templates.
    /// </summary>
    public partial class MenuDireitaGuiaStyles : Avalonia.Styling.Styles
    {
        public MenuDireitaGuiaStyles(IServiceProvider sp = null)
        {
            AvaloniaXamlLoader.Load(sp, this);
            MenuDireitaGuiaBackupXaml.PopulateRightGuideStyles(sp, this);
            MenuDireitaGuiaBackupXaml.PopulateRightGuideBackupStyles(sp, this);
        }
    }
}
