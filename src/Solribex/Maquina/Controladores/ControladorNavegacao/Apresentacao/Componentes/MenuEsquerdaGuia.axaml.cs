using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;

public partial class MenuEsquerdaGuia : UniformGrid
{
	/// <summary>
	/// Builds the grid from MenuEsquerdaGuia.axaml, which sets the white background and centring.
	/// </summary>
	public MenuEsquerdaGuia()
	{
		// Rows and Columns bind to RowsMenuEsquerdo and ColunasMenuEsquerdo on an ancestor
		// MenuEsquerdaGuia.
		AvaloniaXamlLoader.Load(this);
	}
}
