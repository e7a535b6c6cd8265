/*
 * Builds the guidance demo screen as a two-row grid: the indicator strip on top, and both menus in
 * the second row. The right menu is bound to one ModeloControlador filled with sample values. Menu
 * buttons get Escrever commands that print to the console. The first two right-menu buttons are
 * the exception: their commands are replaced once the right menu exists, so they can open that
 * menu's pop-ups through Abrir. Abrir searches the menu's visual descendants for a DialogHost with
 * a given Identifier, so it can find one only after the menu's template has built its tree.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Avalonia.Controls;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;
using Solribex.Maquina.Geral.ModeloVeiculo.Apresentacao;

namespace Example;

/// <summary>
/// The guidance view as the host fills it: the indicator bar, the left menu and the right menu
/// (MenuDireitaGuia, or MenuDireitaGuiaBackup in its place), with sample values and commands that
/// write what they did to the console. As the host does, "Linhas" and "Bordadura" open the menus'
/// saved-lines and border-pass pop-ups by the Identifier of their dialog hosts.
/// </summary>
public static class VisaoGuia
{
    /// <summary>
    /// With no menu given, Execute prints the label and the parameter. With a menu, a
    /// BotaoBarraInfo3D parameter whose Texto is "Bordadura" opens that menu's border-pass pop-up
    /// instead. CanExecuteChanged keeps no handlers because CanExecute always returns true.
    /// </summary>
    private sealed class Escrever(string oQue, Control menu = null) : ICommand
    {
        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter)
        {
            // Only the left menu's custom-item command is built with a menu (see
            // PressionarComandoPersonalizado below). So pressing "Bordadura" there opens the
            // PopupBufferBordadura found under the left menu, while every other press is printed.
            if (menu != null && parameter is BotaoBarraInfo3D { Texto: "Bordadura" }) Abrir(menu, "PopupBufferBordadura");
            else Console.WriteLine($"comando: {oQue} {parameter}");
        }
    }

    /// <summary>
    /// First throws when no descendant DialogHost has that Identifier, for example when the control
    /// has not been templated yet.
    /// </summary>
    private static void Abrir(Control menu, string identificador) =>
        menu.GetVisualDescendants().OfType<DialogHost>().First(d => d.Identifier == identificador).IsOpen = true;

    /// <summary>
    /// Each text becomes both the Texto and the Descricao of its button, with a command that prints
    /// that same text.
    /// </summary>
    private static ObservableCollection<BotaoBarraInfo3D> Botoes(params string[] textos)
    {
        var botoes = new ObservableCollection<BotaoBarraInfo3D>();
        foreach (var texto in textos)
            botoes.Add(new BotaoBarraInfo3D { Texto = texto, Descricao = texto, Comando = new Escrever(texto) });
        return botoes;
    }

    public static Control Criar(bool backup)
    {
        var modelo = new ModeloControlador();
        modelo.Dados.DistanciaLinha = 12.34f;
        // Three sample entries for the saved-lines pop-up's list.
        modelo.ControladorNavegacao.BoxLinhasGuardadas = new ObservableCollection<ShapeCurva> { new("Linha AB 1"), new("Linha AB 2"), new("Linha oculta", false) };

        var indicadores = new IndicadoresNavegacaoComponent
        {
            Nome1 = "Velocidade", Valor1 = "12.5", Unit1 = "km/h",
            Nome2 = "Área", Valor2 = "3.42", Unit2 = "ha",
            Nome3 = "Rumo", Valor3 = "87.0", Unit3 = "º",
            Nome4 = "Distância", Valor4 = "1.20", Unit4 = "Km",
            Nome5 = "Tempo", Valor5 = "01:12:09", Unit5 = ""
        };

        var esquerdo = new MenuEsquerdaGuia
        {
            BotoesShownMenuEsquerda = Botoes("Linha AB", "Curva", "Bordadura", "Pivô"),
            ComandoIniciarBordadura = new Escrever("iniciar bordadura")
        };
        // Set after the initializer because the command needs the menu instance itself, which the
        // object initializer cannot refer to.
        esquerdo.PressionarComandoPersonalizado = new Escrever("item do menu esquerdo", esquerdo);
        // Each press flips the current visibility.
        esquerdo.ComandoAbrirMenuEsquerdo = new Comando(() => esquerdo.MenuEsquerdaVisible = !esquerdo.MenuEsquerdaVisible);

        var botoesDireita = Botoes("Linhas", "Bordadura", "Gravar", "Pausar");
        Control direito;
        // The backup menu takes an int for ShowDistanceToLine where MenuDireitaGuia takes a bool.
        // It also opens and closes its realign panel with two commands, while MenuDireitaGuia
        // toggles it with one.
        if (backup)
        {
            var menu = new MenuDireitaGuiaBackup
            {
                ModeloControladorVeiculo = modelo,
                BotoesShownMenuDireita = botoesDireita,
                ShowDistanceToLine = 1,
                ComandoRealinharEsquerda = new Escrever("realinhar à esquerda"),
                ComandoRealinharCentro = new Escrever("realinhar ao centro"),
                ComandoRealinharZero = new Escrever("realinhar no ponto zero"),
                ComandoRealinharDireita = new Escrever("realinhar à direita"),
                ComandoIniciarBordadura = new Escrever("iniciar bordadura"),
                ComandoApagarLinha = new Escrever("ocultar linha"),
                ComandoCarregarLinha = new Escrever("carregar linha")
            };
            menu.ComandoAbrirMenuDireito = new Comando(() => menu.MenuDireitaVisible = !menu.MenuDireitaVisible);
            menu.ComandoAbrirRealinhar = new Comando(() => menu.MenuRealinharVisible = true);
            menu.ComandoFecharRealinhar = new Comando(() => menu.MenuRealinharVisible = false);
            direito = menu;
        }
        else
        {
            var menu = new MenuDireitaGuia
            {
                ModeloControladorVeiculo = modelo,
                BotoesShownMenuDireita = botoesDireita,
                ShowDistanceToLine = true,
                ShowCurvaLivreAutomatica = true,
                ComandoRealinharEsquerda = new Escrever("realinhar à esquerda"),
                ComandoRealinharCentro = new Escrever("realinhar ao centro"),
                ComandoRealinharZero = new Escrever("realinhar no ponto zero"),
                ComandoRealinharDireita = new Escrever("realinhar à direita"),
                ComandoIniciarBordadura = new Escrever("iniciar bordadura"),
                ComandoApagarLinha = new Escrever("ocultar linha"),
                ComandoCarregarLinha = new Escrever("carregar linha")
            };
            menu.ComandoAbrirMenuDireito = new Comando(() => menu.MenuDireitaVisible = !menu.MenuDireitaVisible);
            menu.ComandoAbrirRealinhar = new Comando(() => menu.MenuRealinharVisible = !menu.MenuRealinharVisible);
            direito = menu;
        }

        // Assigned after the if/else because the lambdas need the chosen menu in direito. Indexes
        // 0 and 1 are "Linhas" and "Bordadura" from the Botoes call above, so reordering that list
        // changes which pop-up each button opens.
        botoesDireita[0].Comando = new Comando(() => Abrir(direito, "PopupGerenciarAb"));
        botoesDireita[1].Comando = new Comando(() => Abrir(direito, "PopupBufferBordadura"));

        // Row 0 is 100 pixels for the indicators. Both menus sit in the same cell of row 1, so
        // they overlap, and the right menu, added later, is drawn above the left where they meet.
        var grade = new Grid { RowDefinitions = new RowDefinitions("100,*") };
        grade.Children.Add(indicadores);
        Grid.SetRow(esquerdo, 1);
        Grid.SetRow(direito, 1);
        grade.Children.Add(esquerdo);
        grade.Children.Add(direito);
        return grade;
    }
}
