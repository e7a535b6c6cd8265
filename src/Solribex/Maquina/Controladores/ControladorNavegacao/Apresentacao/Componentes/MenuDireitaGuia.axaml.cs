using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;

public partial class MenuDireitaGuia : UserControl
{
    /// <summary>
    /// Drives the UniformGrid's Columns through a $parent binding in the markup, so changing it at
    /// runtime re-lays out the items. Default 2 columns with 5 rows gives ten equal cells.
    /// </summary>
    public static readonly StyledProperty<int> ColunasMenuDireitoProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, int>(
            nameof(ColunasMenuDireito),
            defaultValue: 2);

    /// <summary>
    /// Bound to the grid's Rows the same way; columns times rows sets how many equal cells the grid
    /// divides into.
    /// </summary>
    public static readonly StyledProperty<int> RowsMenuDireitoProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, int>(
            nameof(RowsMenuDireito),
            defaultValue: 5);

    public int ColunasMenuDireito
    {
        get => GetValue(ColunasMenuDireitoProperty);
        set => SetValue(ColunasMenuDireitoProperty, value);
    }

    public int RowsMenuDireito
    {
        get => GetValue(RowsMenuDireitoProperty);
        set => SetValue(RowsMenuDireitoProperty, value);
    }
}
