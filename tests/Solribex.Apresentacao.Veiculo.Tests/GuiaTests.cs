/*
 * Drives the guidance menus, the indicator bar and the style sheets in a headless window: each
 * test builds a control with a ModeloControlador or its own properties, shows it with Tela.Mostrar
 * and clicks its buttons with Clicar. The host's commands are Gravador instances, so a test checks
 * which command ran and with which parameter. Commands that open panels are lambdas that set the
 * menu's visibility properties, which stand in for the host. Bordadura holds the border-pass steps
 * shared by both right menus and the left menu, and needs the window the menu is shown in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.CheckBoxes;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;
using Solribex.Maquina.Geral.ModeloVeiculo.Apresentacao;
using Xunit;

namespace Solribex.Apresentacao.Veiculo.Tests;

/// <summary>A host command that records each parameter it runs with.</summary>
public sealed class Gravador : ICommand
{
    /// <summary>
    /// One entry per Execute, in click order, so a count shows how many times the command ran.
    /// </summary>
    public List<object> Execucoes { get; } = new();
    /// <summary>
    /// CanExecute never changes, so the event keeps no handlers.
    /// </summary>
    public event EventHandler CanExecuteChanged { add { } remove { } }
    /// <summary>
    /// Always true, so buttons bound to this command are never disabled.
    /// </summary>
    public bool CanExecute(object parameter) => true;
    public void Execute(object parameter) => Execucoes.Add(parameter);
}

/// <summary>The guidance menus, the indicator bar and the style sheets.</summary>
public class GuiaTests
{
    /// <summary>
    /// The control of type T whose Name matches, searched under raiz.
    /// </summary>
    private static T Nomeado<T>(Visual raiz, string nome) where T : Control => raiz.Achar<T>(c => c.Name == nome);

    /// <summary>
    /// Requires IsEffectivelyVisible, so a same-text button in a hidden panel or closed pop-up is
    /// not chosen.
    /// </summary>
    private static VButton ComTexto(Visual raiz, string texto) => raiz.Achar<VButton>(b => b.VText == texto && b.IsEffectivelyVisible);

    private static ModeloControlador Modelo()
    {
        // Distance 12.34 m is expected as "12.3 m" in the right menu; of the two saved lines only
        // "Linha A" is visible.
        var modelo = new ModeloControlador();
        modelo.Dados.DistanciaLinha = 12.34f;
        modelo.ControladorNavegacao.BoxLinhasGuardadas = new ObservableCollection<ShapeCurva> { new("Linha A"), new("Linha B", false) };
        return modelo;
    }

    /// <summary>The border-pass pop-up: a side sets BufferSelecionado, Criar runs the command, Cancelar closes.</summary>
    private static void Bordadura(Window janela, Control menu, Func<int> buffer, Gravador iniciar)
    {
        var popUp = Nomeado<DialogHost>(menu, "PopupBufferBordadura");
        // The pop-up is opened directly and laid out at once, so its buttons exist before the
        // first click.
        popUp.IsOpen = true;
        janela.UpdateLayout();
        janela.Clicar(Nomeado<GroupButton>(popUp, "BordaduraEsquerda"));
        // Left sets BufferSelecionado to -1 and right to 1.
        Assert.Equal(-1, buffer());
        janela.Clicar(Nomeado<GroupButton>(popUp, "BordaduraDireita"));
        Assert.Equal(1, buffer());
        // The two sides act as a group: choosing right clears left.
        Assert.False(Nomeado<GroupButton>(popUp, "BordaduraEsquerda").IsChecked);
        janela.Clicar(ComTexto(popUp, "Criar"));
        // Criar runs ComandoIniciarBordadura once; Cancelar then closes the pop-up.
        Assert.Single(iniciar.Execucoes);
        janela.Clicar(ComTexto(popUp, "Cancelar"));
        Assert.False(popUp.IsOpen);
    }

    [AvaloniaFact]
    public void MenuDireita_AbrirMostraAsAcoesQueRodamSeusComandosERealinharRoda()
    {
        var acao = new Gravador();
        var realinharEsquerda = new Gravador();
        var menu = new MenuDireitaGuia
        {
            ModeloControladorVeiculo = Modelo(),
            ShowDistanceToLine = true,
            BotoesShownMenuDireita = new[] { new BotaoBarraInfo3D { Texto = "Gravar", Comando = acao } },
            ComandoRealinharEsquerda = realinharEsquerda
        };
        // The menu does not open itself in this test; these commands set the properties the view
        // is bound to.
        menu.ComandoAbrirMenuDireito = new Comando(() => menu.MenuDireitaVisible = true);
        menu.ComandoAbrirRealinhar = new Comando(() => menu.MenuRealinharVisible = true);
        var janela = Tela.Mostrar(menu);
        var painel = Nomeado<Border>(menu, "MenuDireita");
        // The panel starts hidden until the open command has run.
        Assert.False(painel.IsVisible);

        janela.Clicar(Nomeado<VButton>(menu, "BotaoMenuDireito"));
        Assert.True(painel.IsVisible);
        // While the panel is shown, its open button is hidden.
        Assert.False(Nomeado<VButton>(menu, "BotaoMenuDireito").IsVisible);
        janela.Clicar(ComTexto(painel, "Gravar"));
        Assert.Single(acao.Execucoes);
        // 12.34 is shown with one decimal and a unit because ShowDistanceToLine is true.
        Assert.Contains(painel.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "12.3 m");

        // The realign buttons are found by their command instance, not by text.
        menu.MenuDireitaVisible = false;
        janela.Clicar(menu.Achar<VButton>(b => b.Command == menu.ComandoAbrirRealinhar));
        janela.Clicar(menu.Achar<VButton>(b => b.Command == realinharEsquerda));
        Assert.Single(realinharEsquerda.Execucoes);
    }

    [AvaloniaFact]
    public void MenuDireita_BordaduraEscolheOLadoECriar()
    {
        var iniciar = new Gravador();
        var menu = new MenuDireitaGuia { ModeloControladorVeiculo = Modelo(), ComandoIniciarBordadura = iniciar };
        // The lambda reads BufferSelecionado at each check, after each click.
        Bordadura(Tela.Mostrar(menu), menu, () => menu.BufferSelecionado, iniciar);
    }

    [AvaloniaFact]
    public void MenuDireita_LinhasGuardadasFiltramAsOcultasERodamSeusComandosNaSelecionada()
    {
        var modelo = Modelo();
        var apagar = new Gravador();
        var carregar = new Gravador();
        var menu = new MenuDireitaGuia { ModeloControladorVeiculo = modelo, ComandoApagarLinha = apagar, ComandoCarregarLinha = carregar };
        var janela = Tela.Mostrar(menu);
        // The saved-lines list sits in a pop-up that the test opens directly.
        var popUp = Nomeado<DialogHost>(menu, "PopupGerenciarAb");
        popUp.IsOpen = true;
        janela.UpdateLayout();
        var lista = Nomeado<ListBox>(popUp, "BoxLinhasGuardadas");
        string[] Listadas() => lista.GetVisualDescendants().OfType<ListBoxItem>().Where(i => i.IsVisible).Select(i => ((ShapeCurva)i.DataContext).Nome).ToArray();
        // The hidden "Linha B" is filtered out of the default view.
        Assert.Equal(new[] { "Linha A" }, Listadas());
        janela.Clicar(lista.Achar<ListBoxItem>(i => i.IsVisible));
        // On a visible line the action reads Ocultar and runs ComandoApagarLinha.
        janela.Clicar(ComTexto(popUp, StringsNavegacao.Ocultar));
        Assert.Single(apagar.Execucoes);

        // The check box shows the hidden lines instead of the visible ones, so only "Linha B"
        // remains.
        janela.Clicar(Nomeado<VCheckBoxWithText>(popUp, "ExibirLinhasOcultasCheckBox"));
        Assert.Equal(new[] { "Linha B" }, Listadas());
        janela.Clicar(lista.Achar<ListBoxItem>(i => i.IsVisible));
        // Clicking an item writes it back to the model's CurvaSelecionada.
        Assert.Equal("Linha B", modelo.CurvaSelecionada.Nome);
        janela.Clicar(ComTexto(popUp, StringsNavegacao.Mostrar));
        janela.Clicar(ComTexto(popUp, StringsNavegacao.Carregar));
        // Mostrar and Carregar both run ComandoCarregarLinha, with "True" and then "False";
        // ToString makes a bool and a string parameter compare alike.
        Assert.Equal(new object[] { "True", "False" }, carregar.Execucoes.Select(p => p?.ToString()));
    }

    [AvaloniaFact]
    public void MenuDireitaBackup_AbreAsAcoesRealinhaFechaEFazABordadura()
    {
        var acao = new Gravador();
        var iniciar = new Gravador();
        // MenuRealinharVisible starts true, so the realign panel is already open.
        var menu = new MenuDireitaGuiaBackup
        {
            ModeloControladorVeiculo = Modelo(),
            BotoesShownMenuDireita = new[] { new BotaoBarraInfo3D { Texto = "Gravar", Comando = acao } },
            ComandoIniciarBordadura = iniciar,
            MenuRealinharVisible = true
        };
        menu.ComandoAbrirMenuDireito = new Comando(() => menu.MenuDireitaVisible = true);
        menu.ComandoFecharRealinhar = new Comando(() => menu.MenuRealinharVisible = false);
        var janela = Tela.Mostrar(menu);

        // This close button is a plain Button found by its command.
        janela.Clicar(menu.Achar<Button>(b => b.Command == menu.ComandoFecharRealinhar));
        Assert.False(menu.MenuRealinharVisible);
        janela.Clicar(Nomeado<VButton>(menu, "BotaoMenuDireito"));
        janela.Clicar(ComTexto(menu, "Gravar"));
        Assert.Single(acao.Execucoes);
        // The actions panel is closed again before the border-pass steps.
        menu.MenuDireitaVisible = false;
        Bordadura(janela, menu, () => menu.BufferSelecionado, iniciar);

        // The saved-lines list selects and writes back the model's CurvaSelecionada.
        var modelo = menu.ModeloControladorVeiculo;
        var popUp = Nomeado<DialogHost>(menu, "PopupGerenciarAb");
        popUp.IsOpen = true;
        janela.UpdateLayout();
        var lista = Nomeado<ListBox>(popUp, "BoxLinhasGuardadas");
        janela.Clicar(lista.Achar<ListBoxItem>(i => i.IsVisible));
        // The first visible item is "Linha A", since "Linha B" is hidden.
        Assert.Equal("Linha A", modelo.CurvaSelecionada?.Nome);
        modelo.CurvaSelecionada = modelo.ControladorNavegacao.BoxLinhasGuardadas[1];
        // The binding works both ways: setting the model selects the item in the list.
        Assert.Same(modelo.CurvaSelecionada, lista.SelectedItem);
    }

    [AvaloniaFact]
    public void MenuEsquerda_AbrirMostraOPainelComALarguraDasColunasEOsItensRodamOComando()
    {
        var item = new BotaoBarraInfo3D { Descricao = "Talhão" };
        var pressionar = new Gravador();
        var iniciar = new Gravador();
        var menu = new MenuEsquerdaGuia
        {
            BotoesShownMenuEsquerda = new[] { item },
            PressionarComandoPersonalizado = pressionar,
            ComandoIniciarBordadura = iniciar,
            ColunasMenuEsquerdo = 1
        };
        menu.ComandoAbrirMenuEsquerdo = new Comando(() => menu.MenuEsquerdaVisible = true);
        var janela = Tela.Mostrar(menu);
        var painel = Nomeado<Border>(menu, "MenuEsquerdo");
        Assert.False(painel.IsVisible);

        // The left menu's open button also has the name BotaoMenuDireito.
        janela.Clicar(Nomeado<VButton>(menu, "BotaoMenuDireito"));
        Assert.True(painel.IsVisible);
        // One column gives width 200; changing to two columns updates it to 339 while the panel is
        // open.
        Assert.Equal(200, painel.Width);
        menu.ColunasMenuEsquerdo = 2;
        Assert.Equal(339, painel.Width);
        // Items are found by their label, which shows Descricao; the command gets the item itself
        // as parameter.
        janela.Clicar(painel.Achar<VButton>(b => b.Label == "Talhão"));
        Assert.Equal(new object[] { item }, pressionar.Execucoes);

        menu.MenuEsquerdaVisible = false;
        Bordadura(janela, menu, () => menu.BufferSelecionado, iniciar);
    }

    [AvaloniaFact]
    public void Indicadores_MostramNomeValorEUnidadeDeCadaPosicaoEOsEstilosIndicadorAplicam()
    {
        // Five positions of name, value and unit give 15 text blocks; only positions 1 and 5 are
        // filled here.
        var barra = new IndicadoresNavegacaoComponent { Nome1 = "Velocidade", Valor1 = "12.5", Unit1 = "km/h", Nome5 = "Área", Valor5 = "3.2", Unit5 = "ha" };
        // A panel and text block with class "indicador", shown in the same window, check that the
        // style sheet applies.
        var painelIndicador = new StackPanel { Classes = { "indicador" }, Children = { new TextBlock { Classes = { "indicador" }, Text = "x" } } };
        Tela.Mostrar(new StackPanel { Children = { barra, painelIndicador } });
        // Text that is not set is read as "", so the empty positions 2 to 4 compare equal to "".
        var textos = barra.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text ?? "").ToList();
        Assert.Equal(15, textos.Count);
        Assert.Equal(new[] { "Velocidade", "12.5", "km/h" }, textos.Take(3));
        Assert.Equal(new[] { "Área", "3.2", "ha" }, textos.Skip(12));
        Assert.All(textos.Skip(3).Take(9), t => Assert.Equal("", t));

        // The indicador style gives the panel 310 by 70 and its text font size 28.
        Assert.Equal((310d, 70d), (painelIndicador.Width, painelIndicador.Height));
        Assert.Equal(28d, ((TextBlock)painelIndicador.Children[0]).FontSize);
    }

    [AvaloniaFact]
    public void VeiculoStyles_UmaInclusaoTrazOsTresArquivosDeEstilo()
    {
        // One VeiculoStyles brings in the right-menu, left-menu and general style sheets, in that
        // order.
        var incluidos = new VeiculoStyles().Select(i => i.GetType()).ToList();
        Assert.Equal(new[] { typeof(MenuDireitaGuiaStyles), typeof(MenuEsquerdaGuiaStyles), typeof(GuiaStyles) }, incluidos);
    }
}
