using System;
using Avalonia.Markup.Xaml;
using CompiledAvaloniaXaml;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes
{
    /// <summary>
    /// The guide styles: the template of IndicadoresNavegacaoComponent and the .indicador,
    /// .indicador-valor styles of StackPanel and TextBlock.
    /// </summary>
    public partial class GuiaStyles : Avalonia.Styling.Styles
    {
        public GuiaStyles(IServiceProvider sp = null)
        {
            AvaloniaXamlLoader.Load(sp, this);
            MenuDireitaGuiaBackupXaml.PopulateIndicatorStyles(sp, this);
        }
    }
}
