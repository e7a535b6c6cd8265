/*
 * Defines an Avalonia style set whose styles are filled from its paired XAML at construction.
 */
using System;
using Avalonia.Markup.Xaml;
namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes
{
    public partial class VeiculoStyles: Avalonia.Styling.Styles
    {
        public VeiculoStyles(IServiceProvider sp = null)
        {
            // Hands the optional provider, null by default, to the loader that populates this
            // instance.
            AvaloniaXamlLoader.Load(sp, this);
        }
    }
}
