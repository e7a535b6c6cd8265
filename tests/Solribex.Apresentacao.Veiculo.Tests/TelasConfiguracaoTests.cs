/*
 * Headless UI tests build a fresh service container, resolve the vehicle settings screens from it
 * and show each one in a window through the Tela helpers. They drive the screens with simulated
 * clicks and typing, then check the buttons, pop-ups, stored settings and navigation destination
 * that result. Each test first points ArmazenamentoConfiguracoes at a new temporary folder, so
 * values saved by one test are not read by another. The two tests that check a machine-type menu
 * set the static machine type on NavegacaoHost before resolving the screen.
 */
using System.IO;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Framework.Apresentacao.Navegacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloGuia;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.DependencyInversion;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes;
using Xunit;

namespace Solribex.Apresentacao.Veiculo.Tests;

/// <summary>The settings screens as the container gives them to the host.</summary>
public class TelasConfiguracaoTests
{
    /// <summary>
    /// Builds a new service provider on every call, so each screen comes from its own container and
    /// is resolved by its concrete type.
    /// </summary>
    private static T Resolver<T>() where T : Control =>
        new VeiculoControladorApresentacaoContainerRegistration().BuildServiceProvider().GetRequiredService<T>();

    /// <summary>
    /// Pop-ups reuse texts such as Salvar and Fechar, so buttons inside any DialogHost are skipped
    /// to reach the screen's own button; Achar throws when nothing matches.
    /// </summary>
    private static VButton Botao(Control tela, string texto) =>
        tela.Achar<VButton>(b => b.VText == texto && b.FindAncestorOfType<DialogHost>() == null);

    /// <summary>
    /// Searches only inside the given pop-up, where its Salvar or Fechar button is the only one
    /// with that text.
    /// </summary>
    private static VButton BotaoDoPopUp(DialogHost popUp, string texto) => popUp.Achar<VButton>(b => b.VText == texto);

    [AvaloniaFact]
    public void Container_DaUmaNovaTelaACadaResolucaoTambemPelasAbstracoes()
    {
        Tela.NovaPastaConfiguracoes();
        var servicos = new VeiculoControladorApresentacaoContainerRegistration().BuildServiceProvider();
        foreach (var tipo in new[] { typeof(ApresentacaoConfiguracaoBarraDeLuzVeiculo), typeof(ApresentacaoConfiguracaoGpsVeiculoGuia), typeof(ApresentacaoConfiguracaoGeralVeiculoGuia) })
        {
            // Two resolutions of the same type must give distinct instances, and that type must
            // also be among the ILogical registrations.
            var primeira = (Control)servicos.GetRequiredService(tipo);
            Assert.NotSame(primeira, servicos.GetRequiredService(tipo));
            Assert.Contains(servicos.GetServices<ILogical>(), s => s.GetType() == tipo);
            // The shown screen must be loaded, and its window is closed before the next type gets
            // its own window.
            var janela = Tela.Mostrar(primeira);
            Assert.True(primeira.IsLoaded);
            janela.Close();
        }
    }

    [AvaloniaFact]
    public void BarraDeLuz_AbreComOsValoresGuardadosESalvarGuardaEAbreOSucesso()
    {
        Tela.NovaPastaConfiguracoes();
        // Stored values seed the screen: 40 appears in the first box and in two "40 cm" labels,
        // and 12 appears in the second box.
        ArmazenamentoConfiguracoes.Salvar(new ConfiguracoesVeiculo { DistanciaEntreLeds = 40, RealinhamentoAutomatico = 12 });
        var tela = Resolver<ApresentacaoConfiguracaoBarraDeLuzVeiculo>();
        var janela = Tela.Mostrar(tela);
        var caixas = tela.GetVisualDescendants().OfType<IntegerNumericTextBox>().ToList();
        Assert.Equal(new[] { "40", "12" }, caixas.Select(c => c.Text));
        Assert.Equal(2, tela.GetVisualDescendants().OfType<TextBlock>().Count(t => t.Inlines?.Text == "40 cm"));
        var salvar = Botao(tela, StringsNavegacao.Salvar);
        // Save starts disabled while the boxes hold the stored values.
        Assert.False(salvar.IsEnabled);

        // The integer box drops the minus sign ("-5" becomes "5") and keeps three digits ("1234"
        // becomes "123"); 55 differs from the stored 40, which enables Save and updates both
        // labels.
        janela.Digitar(caixas[0], "-5");
        Assert.Equal("5", caixas[0].Text);
        janela.Digitar(caixas[0], "1234");
        Assert.Equal("123", caixas[0].Text);
        janela.Digitar(caixas[0], "55");
        Assert.True(salvar.IsEnabled);
        Assert.Equal(2, tela.GetVisualDescendants().OfType<TextBlock>().Count(t => t.Inlines?.Text == "55 cm"));

        // Saving writes 55 to storage, opens SalvarPopUp and disables Save again; Fechar then
        // closes the pop-up.
        janela.Clicar(salvar);
        Assert.Equal(55, ArmazenamentoConfiguracoes.Carregar().DistanciaEntreLeds);
        var popUp = tela.FindControl<DialogHost>("SalvarPopUp")!;
        Assert.True(popUp.IsOpen);
        Assert.False(salvar.IsEnabled);
        janela.Clicar(BotaoDoPopUp(popUp, StringsNavegacao.Fechar));
        Assert.False(popUp.IsOpen);
    }

    [AvaloniaFact]
    public void BarraDeLuz_FalhaAoGuardarAbreOErro()
    {
        var pasta = Tela.NovaPastaConfiguracoes();
        // A file sits at the settings folder's path, so the folder cannot be created there; the
        // screen must open ErroPopUp and leave SalvarPopUp closed.
        File.WriteAllText(pasta, "um arquivo onde deveria estar a pasta");
        var tela = Resolver<ApresentacaoConfiguracaoBarraDeLuzVeiculo>();
        var janela = Tela.Mostrar(tela);
        janela.Digitar(tela.Achar<IntegerNumericTextBox>(), "31");
        janela.Clicar(Botao(tela, StringsNavegacao.Salvar));
        var erro = tela.FindControl<DialogHost>("ErroPopUp")!;
        Assert.True(erro.IsOpen);
        Assert.False(tela.FindControl<DialogHost>("SalvarPopUp")!.IsOpen);
        janela.Clicar(BotaoDoPopUp(erro, StringsNavegacao.Fechar));
        Assert.False(erro.IsOpen);
    }

    [AvaloniaFact]
    public void BarraDeLuz_VoltarComAlteracoesAbreONaoSalvo_FecharSaiSemSalvarESalvarGuarda()
    {
        Tela.NovaPastaConfiguracoes();
        // The machine type decides which menu Voltar leads to; destinoAntes lets the check below
        // show that the pop-up held back navigation.
        NavegacaoHost.MaquinaEstado.VIdentidadeTipoControladorNavegacao = IdentidadeTipoControladorNavegacao.MaquinaVeiculo;
        var tela = Resolver<ApresentacaoConfiguracaoBarraDeLuzVeiculo>();
        var janela = Tela.Mostrar(tela);
        var destinoAntes = NavegacaoHost.UltimoDestino;
        janela.Digitar(tela.Achar<IntegerNumericTextBox>(), "77");

        // With an unsaved 77, Voltar opens PopUpNaoSalvo and leaves the last destination
        // unchanged.
        janela.Clicar(Botao(tela, StringsNavegacao.Voltar));
        var naoSalvo = tela.FindControl<DialogHost>("PopUpNaoSalvo")!;
        Assert.True(naoSalvo.IsOpen);
        Assert.Equal(destinoAntes, NavegacaoHost.UltimoDestino);

        // Choosing Salvar in that pop-up stores 77, closes it and opens the success pop-up.
        janela.Clicar(BotaoDoPopUp(naoSalvo, StringsNavegacao.Salvar));
        Assert.False(naoSalvo.IsOpen);
        Assert.Equal(77, ArmazenamentoConfiguracoes.Carregar().DistanciaEntreLeds);
        var sucesso = tela.FindControl<DialogHost>("SalvarPopUp")!;
        Assert.True(sucesso.IsOpen);
        janela.Clicar(BotaoDoPopUp(sucesso, StringsNavegacao.Fechar));

        // A second edit, 88, left through Fechar goes to the vehicle settings menu without saving,
        // so storage still holds 77.
        janela.Digitar(tela.Achar<IntegerNumericTextBox>(), "88");
        janela.Clicar(Botao(tela, StringsNavegacao.Voltar));
        Assert.True(naoSalvo.IsOpen);
        janela.Clicar(BotaoDoPopUp(naoSalvo, StringsNavegacao.Fechar));
        Assert.Equal("TelaShift.StackPanelConfiguracoes", NavegacaoHost.UltimoDestino);
        Assert.Equal(77, ArmazenamentoConfiguracoes.Carregar().DistanciaEntreLeds);
    }

    /// <summary>
    /// With nothing edited, Voltar goes straight to the settings menu of the current machine type
    /// and no pop-up opens.
    /// </summary>
    [AvaloniaTheory]
    [InlineData(IdentidadeTipoControladorNavegacao.MaquinaVeiculo, "TelaShift.StackPanelConfiguracoes")]
    [InlineData(IdentidadeTipoControladorNavegacao.MaquinaLivre, "TelaShiftLivre.StackPanelConfiguracoes")]
    public void BarraDeLuz_VoltarSemAlteracoesVaiAoMenuDoTipoDeMaquina(IdentidadeTipoControladorNavegacao tipo, string destino)
    {
        Tela.NovaPastaConfiguracoes();
        NavegacaoHost.MaquinaEstado.VIdentidadeTipoControladorNavegacao = tipo;
        var tela = Resolver<ApresentacaoConfiguracaoBarraDeLuzVeiculo>();
        var janela = Tela.Mostrar(tela);
        janela.Clicar(Botao(tela, StringsNavegacao.Voltar));
        Assert.Equal(destino, NavegacaoHost.UltimoDestino);
        Assert.False(tela.FindControl<DialogHost>("PopUpNaoSalvo")!.IsOpen);
    }

    [AvaloniaFact]
    public void Gps_EditarOBufferHabilitaSalvarQueGuardaEVoltarVolta()
    {
        Tela.NovaPastaConfiguracoes();
        var tela = Resolver<ApresentacaoConfiguracaoGpsVeiculoGuia>();
        var janela = Tela.Mostrar(tela);
        var caixa = tela.Achar<FloatNumericTextBox>();
        var salvar = Botao(tela, StringsNavegacao.Salvar);
        Assert.False(salvar.IsEnabled);

        // 12.5 enables Save and 0 disables it again, so 12.5 is typed once more before saving; the
        // stored buffer must then be 12.5.
        janela.Digitar(caixa, "12.5");
        Assert.True(salvar.IsEnabled);
        janela.Digitar(caixa, "0");
        Assert.False(salvar.IsEnabled);
        janela.Digitar(caixa, "12.5");
        janela.Clicar(salvar);
        Assert.Equal(12.5f, ArmazenamentoConfiguracoes.Carregar().BufferDeSobreAplicacao);
        Assert.True(tela.FindControl<DialogHost>("SalvarPopUp")!.IsOpen);

        janela.Clicar(BotaoDoPopUp(tela.FindControl<DialogHost>("SalvarPopUp")!, StringsNavegacao.Fechar));
        // This screen's Voltar leads to the plain "Voltar" destination rather than a machine-type
        // menu.
        janela.Clicar(Botao(tela, StringsNavegacao.Voltar));
        Assert.Equal("Voltar", NavegacaoHost.UltimoDestino);
    }

    [AvaloniaFact]
    public void Geral_MostraAsVelocidadesEmKmHESalvarGuardaAsDuas()
    {
        Tela.NovaPastaConfiguracoes();
        // Stored speeds show as km/h text; the first float box edits the maximum and the second
        // the minimum, as the stored tuple below confirms.
        ArmazenamentoConfiguracoes.Salvar(new ConfiguracoesVeiculo { VelocidadeMaxima = 18, VelocidadeMinima = 2 });
        var tela = Resolver<ApresentacaoConfiguracaoGeralVeiculoGuia>();
        var janela = Tela.Mostrar(tela);
        var textos = tela.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Inlines?.Text ?? t.Text).ToList();
        Assert.Contains(textos, t => t != null && t.Contains("18 km/h"));
        Assert.Contains(textos, t => t != null && t.Contains("2 km/h"));

        var caixas = tela.GetVisualDescendants().OfType<FloatNumericTextBox>().ToList();
        janela.Digitar(caixas[0], "25");
        janela.Digitar(caixas[1], "3");
        // The "25 km/h" label updates as soon as the box changes, before anything is saved.
        Assert.Contains(tela.GetVisualDescendants().OfType<TextBlock>(), t => (t.Inlines?.Text ?? t.Text)?.Contains("25 km/h") == true);
        janela.Clicar(Botao(tela, StringsNavegacao.Salvar));
        var guardado = ArmazenamentoConfiguracoes.Carregar();
        Assert.Equal((25f, 3f), (guardado.VelocidadeMaxima, guardado.VelocidadeMinima));
        Assert.True(tela.FindControl<DialogHost>("SalvarPopUp")!.IsOpen);
    }
}
