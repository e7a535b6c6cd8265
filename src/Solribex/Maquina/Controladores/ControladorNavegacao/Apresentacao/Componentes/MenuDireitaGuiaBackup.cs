/*
 * Holds, as Avalonia styled properties, the visibility flags, column count, item list, data model
 * and commands that the tree built by BuildMenuDireitaRoot reads from its owner. The class
 * contains no logic of its own. Whoever sets these properties drives the view, because the tree
 * mirrors them through TemplateBinding or VisualAncestor bindings. Every property keeps its type's
 * default until set: false for flags, 0 for numbers and null for collections, models and commands.
 */
using System.Collections;
using System.Windows.Input;

using Solribex.Mathematics.Model;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;

using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;
using Solribex.Maquina.Geral.ModeloVeiculo.Apresentacao;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;

/// <summary>
/// Its look comes from the template applied to it. The shown builder finds it either as templated
/// parent or as nearest visual ancestor of this type.
/// </summary>
public class MenuDireitaGuiaBackup : TemplatedControl
{
    /// <summary>
    /// False by default, so the realign bar starts hidden; the bar's IsVisible follows this flag
    /// through a TemplateBinding.
    /// </summary>
    public static readonly StyledProperty<bool> MenuRealinharVisibleProperty =
           AvaloniaProperty.Register<MenuDireitaGuiaBackup, bool>(nameof(MenuRealinharVisible));

    public bool MenuRealinharVisible
    {
        set => SetValue(MenuRealinharVisibleProperty, value);
        get => GetValue(MenuRealinharVisibleProperty);
    }

    /// <summary>
    /// Drives two controls at once. It shows the menu panel and, negated, is one of the three
    /// inputs that hide the open-menu button, so the panel and that button are not shown together.
    /// </summary>
    public static readonly StyledProperty<bool> MenuDireitaVisibleProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, bool>(nameof(MenuDireitaVisible));

    public bool MenuDireitaVisible
    {
        set => SetValue(MenuDireitaVisibleProperty, value);
        get => GetValue(MenuDireitaVisibleProperty);
    }

    /// <summary>
    /// ColumnsToWidthConverter turns this count into the panel width, and the default of 0 is
    /// passed to the converter as is.
    /// </summary>
    public static readonly StyledProperty<int> ColunasMenuDireitoProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, int>(nameof(ColunasMenuDireito));

    public int ColunasMenuDireito
    {
        set => SetValue(ColunasMenuDireitoProperty, value);
        get => GetValue(ColunasMenuDireitoProperty);
    }

    /// <summary>
    /// Item source of the button list. The default null leaves the list empty, and the item
    /// template only applies to BotaoBarraInfo3D items.
    /// </summary>
    public static readonly StyledProperty<IEnumerable> BotoesShownMenuDireitaProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, IEnumerable>(nameof(BotoesShownMenuDireita));

    public IEnumerable BotoesShownMenuDireita
    {
        set => SetValue(BotoesShownMenuDireitaProperty, value);
        get => GetValue(BotoesShownMenuDireitaProperty);
    }

    public static readonly StyledProperty<double> ShowDistanceToLineProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, double>(nameof(ShowDistanceToLine));

    public double ShowDistanceToLine
    {
        set => SetValue(ShowDistanceToLineProperty, value);
        get => GetValue(ShowDistanceToLineProperty);
    }

    /// <summary>
    /// Root of the distance read-out path. The text then follows ModeloControladorDados and
    /// DistanciaLinha through property-change notifications, so those objects must raise them for
    /// the text to update.
    /// </summary>
    public static readonly StyledProperty<ModeloControlador> ModeloControladorVeiculoProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, ModeloControlador>(nameof(ModeloControladorVeiculo));

    public ModeloControlador ModeloControladorVeiculo
    {
        set => SetValue(ModeloControladorVeiculoProperty, value);
        get => GetValue(ModeloControladorVeiculoProperty);
    }

    public static readonly StyledProperty<bool> ZerarDadosBordaduraProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, bool>(nameof(ZerarDadosBordadura));

    public bool ZerarDadosBordadura
    {
        set => SetValue(ZerarDadosBordaduraProperty, value);
        get => GetValue(ZerarDadosBordaduraProperty);
    }

    /// <summary>
    /// Like every command here, this is null until set, and a button bound to a null command has
    /// nothing to execute. The value flows one way, from this control to its button.
    /// </summary>
    public static readonly StyledProperty<ICommand> ComandoAbrirMenuDireitoProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, ICommand>(nameof(ComandoAbrirMenuDireito));

    public ICommand ComandoAbrirMenuDireito
    {
        set => SetValue(ComandoAbrirMenuDireitoProperty, value);
        get => GetValue(ComandoAbrirMenuDireitoProperty);
    }

    public static readonly StyledProperty<ICommand> ComandoAbrirRealinharProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, ICommand>(nameof(ComandoAbrirRealinhar));

    public ICommand ComandoAbrirRealinhar
    {
        set => SetValue(ComandoAbrirRealinharProperty, value);
        get => GetValue(ComandoAbrirRealinharProperty);
    }

    /// <summary>
    /// The four realign commands map, in this order, to the left, centre, right and zero buttons of
    /// the bar.
    /// </summary>
    public static readonly StyledProperty<ICommand> ComandoRealinharEsquerdaProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, ICommand>(nameof(ComandoRealinharEsquerda));

    public ICommand ComandoRealinharEsquerda
    {
        set => SetValue(ComandoRealinharEsquerdaProperty, value);
        get => GetValue(ComandoRealinharEsquerdaProperty);
    }

    public static readonly StyledProperty<ICommand> ComandoRealinharCentroProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, ICommand>(nameof(ComandoRealinharCentro));

    public ICommand ComandoRealinharCentro
    {
        set => SetValue(ComandoRealinharCentroProperty, value);
        get => GetValue(ComandoRealinharCentroProperty);
    }

    public static readonly StyledProperty<ICommand> ComandoRealinharDireitaProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, ICommand>(nameof(ComandoRealinharDireita));

    public ICommand ComandoRealinharDireita
    {
        set => SetValue(ComandoRealinharDireitaProperty, value);
        get => GetValue(ComandoRealinharDireitaProperty);
    }

    public static readonly StyledProperty<ICommand> ComandoRealinharZeroProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, ICommand>(nameof(ComandoRealinharZero));

    public ICommand ComandoRealinharZero
    {
        set => SetValue(ComandoRealinharZeroProperty, value);
        get => GetValue(ComandoRealinharZeroProperty);
    }

    /// <summary>
    /// Bound to the round close button placed beside the realign bar.
    /// </summary>
    public static readonly StyledProperty<ICommand> ComandoFecharRealinharProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, ICommand>(nameof(ComandoFecharRealinhar));

    public ICommand ComandoFecharRealinhar
    {
        set => SetValue(ComandoFecharRealinharProperty, value);
        get => GetValue(ComandoFecharRealinharProperty);
    }

    /// <summary>
    /// The names its pop-ups bind: ExibirLinhasOcultas (the saved-lines "show hidden" box),
    /// ComandoApagarLinha and ComandoCarregarLinha (Ocultar, Carregar), BufferSelecionado (the
    /// border-pass side, -1 left, 0 centre, 1 right) and ComandoIniciarBordadura (Criar).
    /// </summary>
    public static readonly StyledProperty<bool> ExibirLinhasOcultasProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, bool>(nameof(ExibirLinhasOcultas));

    public bool ExibirLinhasOcultas
    {
        set => SetValue(ExibirLinhasOcultasProperty, value);
        get => GetValue(ExibirLinhasOcultasProperty);
    }

    /// <summary>
    /// The default of 0 is the centre side under the mapping described above.
    /// </summary>
    public static readonly StyledProperty<int> BufferSelecionadoProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, int>(nameof(BufferSelecionado));

    public int BufferSelecionado
    {
        set => SetValue(BufferSelecionadoProperty, value);
        get => GetValue(BufferSelecionadoProperty);
    }

    public static readonly StyledProperty<ICommand> ComandoApagarLinhaProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, ICommand>(nameof(ComandoApagarLinha));

    public ICommand ComandoApagarLinha
    {
        set => SetValue(ComandoApagarLinhaProperty, value);
        get => GetValue(ComandoApagarLinhaProperty);
    }

    public static readonly StyledProperty<ICommand> ComandoCarregarLinhaProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, ICommand>(nameof(ComandoCarregarLinha));

    public ICommand ComandoCarregarLinha
    {
        set => SetValue(ComandoCarregarLinhaProperty, value);
        get => GetValue(ComandoCarregarLinhaProperty);
    }

    public static readonly StyledProperty<ICommand> ComandoIniciarBordaduraProperty =
        AvaloniaProperty.Register<MenuDireitaGuiaBackup, ICommand>(nameof(ComandoIniciarBordadura));

    public ICommand ComandoIniciarBordadura
    {
        set => SetValue(ComandoIniciarBordaduraProperty, value);
        get => GetValue(ComandoIniciarBordaduraProperty);
    }
}
