using System.Collections;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;

/// <summary>
/// The left guidance menu. Like MenuDireitaGuia it is a UserControl whose content (from
/// MenuEsquerdaGuia.axaml) is the UniformGrid; the left-guide styles
/// (MenuEsquerdaGuiaStyles.axaml) give it its template: the open button, the item panel and the
/// pop-up hosts. The styled properties below are what that template, its item template and the
/// border-pass pop-up (MenuEsquerdaGuiaBuilder.BuildPopupBufferBordadura) bind to.
/// </summary>
public partial class MenuEsquerdaGuia : UserControl
{
    /// <summary>
    /// Column count of the item panel; the panel's width follows it through
    /// ConvertersGuia.ColumnsToWidthConverter (1 column 200, otherwise 339).
    /// </summary>
    public static readonly StyledProperty<int> ColunasMenuEsquerdoProperty =
        AvaloniaProperty.Register<MenuEsquerdaGuia, int>(nameof(ColunasMenuEsquerdo), defaultValue: 2);

    /// <summary>Row count of the UniformGrid of MenuEsquerdaGuia.axaml.</summary>
    public static readonly StyledProperty<int> RowsMenuEsquerdoProperty =
        AvaloniaProperty.Register<MenuEsquerdaGuia, int>(nameof(RowsMenuEsquerdo), defaultValue: 5);

    /// <summary>
    /// Shows the item panel; while it is true the open button is hidden.
    /// </summary>
    public static readonly StyledProperty<bool> MenuEsquerdaVisibleProperty =
        AvaloniaProperty.Register<MenuEsquerdaGuia, bool>(nameof(MenuEsquerdaVisible), defaultBindingMode: BindingMode.TwoWay);

    /// <summary>Command of the open button.</summary>
    public static readonly StyledProperty<ICommand> ComandoAbrirMenuEsquerdoProperty =
        AvaloniaProperty.Register<MenuEsquerdaGuia, ICommand>(nameof(ComandoAbrirMenuEsquerdo));

    /// <summary>
    /// The items of the panel; the item template is typed for BotaoBarraInfo3D.
    /// </summary>
    public static readonly StyledProperty<IEnumerable> BotoesShownMenuEsquerdaProperty =
        AvaloniaProperty.Register<MenuEsquerdaGuia, IEnumerable>(nameof(BotoesShownMenuEsquerda));

    /// <summary>Passed to each item button's HasAccessPermission.</summary>
    public static readonly StyledProperty<bool> BotoesTemPermissaoProperty =
        AvaloniaProperty.Register<MenuEsquerdaGuia, bool>(nameof(BotoesTemPermissao), defaultValue: true);

    /// <summary>
    /// Command of every item button, with the item (a BotaoBarraInfo3D) as parameter.
    /// </summary>
    public static readonly StyledProperty<ICommand> PressionarComandoPersonalizadoProperty =
        AvaloniaProperty.Register<MenuEsquerdaGuia, ICommand>(nameof(PressionarComandoPersonalizado));

    /// <summary>
    /// Side chosen in the border-pass pop-up: -1 left, 0 centre, 1 right. The pop-up's three
    /// GroupButtons read and write it through BoolGroupButtonConverter.
    /// </summary>
    public static readonly StyledProperty<int> BufferSelecionadoProperty =
        AvaloniaProperty.Register<MenuEsquerdaGuia, int>(nameof(BufferSelecionado), defaultBindingMode: BindingMode.TwoWay);

    /// <summary>Run by the Criar button of the border-pass pop-up.</summary>
    public static readonly StyledProperty<ICommand> ComandoIniciarBordaduraProperty =
        AvaloniaProperty.Register<MenuEsquerdaGuia, ICommand>(nameof(ComandoIniciarBordadura));

    public int ColunasMenuEsquerdo
    {
        get => GetValue(ColunasMenuEsquerdoProperty);
        set => SetValue(ColunasMenuEsquerdoProperty, value);
    }

    public int RowsMenuEsquerdo
    {
        get => GetValue(RowsMenuEsquerdoProperty);
        set => SetValue(RowsMenuEsquerdoProperty, value);
    }

    public bool MenuEsquerdaVisible
    {
        get => GetValue(MenuEsquerdaVisibleProperty);
        set => SetValue(MenuEsquerdaVisibleProperty, value);
    }

    public ICommand ComandoAbrirMenuEsquerdo
    {
        get => GetValue(ComandoAbrirMenuEsquerdoProperty);
        set => SetValue(ComandoAbrirMenuEsquerdoProperty, value);
    }

    public IEnumerable BotoesShownMenuEsquerda
    {
        get => GetValue(BotoesShownMenuEsquerdaProperty);
        set => SetValue(BotoesShownMenuEsquerdaProperty, value);
    }

    public bool BotoesTemPermissao
    {
        get => GetValue(BotoesTemPermissaoProperty);
        set => SetValue(BotoesTemPermissaoProperty, value);
    }

    public ICommand PressionarComandoPersonalizado
    {
        get => GetValue(PressionarComandoPersonalizadoProperty);
        set => SetValue(PressionarComandoPersonalizadoProperty, value);
    }

    public int BufferSelecionado
    {
        get => GetValue(BufferSelecionadoProperty);
        set => SetValue(BufferSelecionadoProperty, value);
    }

    public ICommand ComandoIniciarBordadura
    {
        get => GetValue(ComandoIniciarBordaduraProperty);
        set => SetValue(ComandoIniciarBordaduraProperty, value);
    }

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
