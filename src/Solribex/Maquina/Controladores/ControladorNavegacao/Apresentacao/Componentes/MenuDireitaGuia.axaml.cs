using System.Collections;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Solribex.Maquina.Geral.ModeloVeiculo.Apresentacao;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;

/// <summary>
/// The right guidance menu. Its look comes from the right-guide styles (MenuDireitaGuiaStyles),
/// whose template replaces the content of MenuDireitaGuia.axaml; the styled properties below are
/// what that template and its pop-ups bind, by template binding or by finding this control as a
/// visual ancestor.
/// </summary>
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

    /// <summary>Shows the row of realign buttons.</summary>
    public static readonly StyledProperty<bool> MenuRealinharVisibleProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, bool>(nameof(MenuRealinharVisible));

    public bool MenuRealinharVisible
    {
        get => GetValue(MenuRealinharVisibleProperty);
        set => SetValue(MenuRealinharVisibleProperty, value);
    }

    /// <summary>Shows the action panel; while true the open button is hidden.</summary>
    public static readonly StyledProperty<bool> MenuDireitaVisibleProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, bool>(nameof(MenuDireitaVisible));

    public bool MenuDireitaVisible
    {
        get => GetValue(MenuDireitaVisibleProperty);
        set => SetValue(MenuDireitaVisibleProperty, value);
    }

    /// <summary>Lets the host hide the open button whatever the state of the menu and pop-ups.</summary>
    public static readonly StyledProperty<bool> BotaoMenuDireitaVisibleProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, bool>(nameof(BotaoMenuDireitaVisible), defaultValue: true);

    public bool BotaoMenuDireitaVisible
    {
        get => GetValue(BotaoMenuDireitaVisibleProperty);
        set => SetValue(BotaoMenuDireitaVisibleProperty, value);
    }

    /// <summary>IsEnabled of the open button.</summary>
    public static readonly StyledProperty<bool> MenuDireitaEnabledProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, bool>(nameof(MenuDireitaEnabled), defaultValue: true);

    public bool MenuDireitaEnabled
    {
        get => GetValue(MenuDireitaEnabledProperty);
        set => SetValue(MenuDireitaEnabledProperty, value);
    }

    /// <summary>Margin of the open button (10 from the right edge by default).</summary>
    public static readonly StyledProperty<Thickness> ButtonMarginProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, Thickness>(nameof(ButtonMargin), defaultValue: new Thickness(0, 0, 10, 0));

    public Thickness ButtonMargin
    {
        get => GetValue(ButtonMarginProperty);
        set => SetValue(ButtonMarginProperty, value);
    }

    /// <summary>Items of the action panel, each a BotaoBarraInfo3D.</summary>
    public static readonly StyledProperty<IEnumerable> BotoesShownMenuDireitaProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, IEnumerable>(nameof(BotoesShownMenuDireita));

    public IEnumerable BotoesShownMenuDireita
    {
        get => GetValue(BotoesShownMenuDireitaProperty);
        set => SetValue(BotoesShownMenuDireitaProperty, value);
    }

    /// <summary>Shows the distance to the line at the bottom of the action panel.</summary>
    public static readonly StyledProperty<bool> ShowDistanceToLineProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, bool>(nameof(ShowDistanceToLine));

    public bool ShowDistanceToLine
    {
        get => GetValue(ShowDistanceToLineProperty);
        set => SetValue(ShowDistanceToLineProperty, value);
    }

    /// <summary>Shows the automatic free-curve toggle.</summary>
    public static readonly StyledProperty<bool> ShowCurvaLivreAutomaticaProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, bool>(nameof(ShowCurvaLivreAutomatica));

    public bool ShowCurvaLivreAutomatica
    {
        get => GetValue(ShowCurvaLivreAutomaticaProperty);
        set => SetValue(ShowCurvaLivreAutomaticaProperty, value);
    }

    /// <summary>
    /// The vehicle model: Dados (distance, free curve, recording), SetaDirecao (arrow),
    /// ControladorNavegacao.BoxLinhasGuardadas (saved lines) and CurvaSelecionada.
    /// </summary>
    public static readonly StyledProperty<ModeloControlador> ModeloControladorVeiculoProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, ModeloControlador>(nameof(ModeloControladorVeiculo));

    public ModeloControlador ModeloControladorVeiculo
    {
        get => GetValue(ModeloControladorVeiculoProperty);
        set => SetValue(ModeloControladorVeiculoProperty, value);
    }

    /// <summary>Saved-lines pop-up: when true the hidden lines are listed (and Mostrar replaces Ocultar).</summary>
    public static readonly StyledProperty<bool> ExibirLinhasOcultasProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, bool>(nameof(ExibirLinhasOcultas));

    public bool ExibirLinhasOcultas
    {
        get => GetValue(ExibirLinhasOcultasProperty);
        set => SetValue(ExibirLinhasOcultasProperty, value);
    }

    /// <summary>Border-pass pop-up: the side chosen, -1 left, 0 centre, 1 right.</summary>
    public static readonly StyledProperty<int> BufferSelecionadoProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, int>(nameof(BufferSelecionado));

    public int BufferSelecionado
    {
        get => GetValue(BufferSelecionadoProperty);
        set => SetValue(BufferSelecionadoProperty, value);
    }

    /// <summary>IsHitTestVisible of the invisible button that opens the realign row.</summary>
    public static readonly StyledProperty<bool> BotaoRealinharHitTestVisibleProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, bool>(nameof(BotaoRealinharHitTestVisible), defaultValue: true);

    public bool BotaoRealinharHitTestVisible
    {
        get => GetValue(BotaoRealinharHitTestVisibleProperty);
        set => SetValue(BotaoRealinharHitTestVisibleProperty, value);
    }

    /// <summary>
    /// The commands below are forwarded to their buttons; when one is null, its button has no
    /// command.
    /// </summary>
    public static readonly StyledProperty<ICommand> ComandoAbrirMenuDireitoProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, ICommand>(nameof(ComandoAbrirMenuDireito));

    public ICommand ComandoAbrirMenuDireito
    {
        get => GetValue(ComandoAbrirMenuDireitoProperty);
        set => SetValue(ComandoAbrirMenuDireitoProperty, value);
    }

    public static readonly StyledProperty<ICommand> ComandoAbrirRealinharProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, ICommand>(nameof(ComandoAbrirRealinhar));

    public ICommand ComandoAbrirRealinhar
    {
        get => GetValue(ComandoAbrirRealinharProperty);
        set => SetValue(ComandoAbrirRealinharProperty, value);
    }

    public static readonly StyledProperty<ICommand> ComandoRealinharEsquerdaProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, ICommand>(nameof(ComandoRealinharEsquerda));

    public ICommand ComandoRealinharEsquerda
    {
        get => GetValue(ComandoRealinharEsquerdaProperty);
        set => SetValue(ComandoRealinharEsquerdaProperty, value);
    }

    public static readonly StyledProperty<ICommand> ComandoRealinharCentroProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, ICommand>(nameof(ComandoRealinharCentro));

    public ICommand ComandoRealinharCentro
    {
        get => GetValue(ComandoRealinharCentroProperty);
        set => SetValue(ComandoRealinharCentroProperty, value);
    }

    public static readonly StyledProperty<ICommand> ComandoRealinharDireitaProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, ICommand>(nameof(ComandoRealinharDireita));

    public ICommand ComandoRealinharDireita
    {
        get => GetValue(ComandoRealinharDireitaProperty);
        set => SetValue(ComandoRealinharDireitaProperty, value);
    }

    public static readonly StyledProperty<ICommand> ComandoRealinharZeroProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, ICommand>(nameof(ComandoRealinharZero));

    public ICommand ComandoRealinharZero
    {
        get => GetValue(ComandoRealinharZeroProperty);
        set => SetValue(ComandoRealinharZeroProperty, value);
    }

    /// <summary>Criar of the border-pass pop-up.</summary>
    public static readonly StyledProperty<ICommand> ComandoIniciarBordaduraProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, ICommand>(nameof(ComandoIniciarBordadura));

    public ICommand ComandoIniciarBordadura
    {
        get => GetValue(ComandoIniciarBordaduraProperty);
        set => SetValue(ComandoIniciarBordaduraProperty, value);
    }

    /// <summary>Ocultar of the saved-lines pop-up (acts on ModeloControladorVeiculo.CurvaSelecionada).</summary>
    public static readonly StyledProperty<ICommand> ComandoApagarLinhaProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, ICommand>(nameof(ComandoApagarLinha));

    public ICommand ComandoApagarLinha
    {
        get => GetValue(ComandoApagarLinhaProperty);
        set => SetValue(ComandoApagarLinhaProperty, value);
    }

    /// <summary>Mostrar (parameter "True") and Carregar (parameter "False") of the saved-lines pop-up.</summary>
    public static readonly StyledProperty<ICommand> ComandoCarregarLinhaProperty =
        AvaloniaProperty.Register<MenuDireitaGuia, ICommand>(nameof(ComandoCarregarLinha));

    public ICommand ComandoCarregarLinha
    {
        get => GetValue(ComandoCarregarLinhaProperty);
        set => SetValue(ComandoCarregarLinhaProperty, value);
    }
}
