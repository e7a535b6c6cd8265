/*
 * Sets up the headless Avalonia application the tests run in and supplies the Tela helpers that
 * every test uses to show and drive screens. Tests run one at a time because they share static
 * state: the settings folder in ArmazenamentoConfiguracoes and NavegacaoHost.
 */
using System;
using System.IO;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Themes.Fluent;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes;
using Xunit;

[assembly: Avalonia.Headless.AvaloniaTestApplication(typeof(Solribex.Apresentacao.Veiculo.Tests.TestApp))]
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solribex.Apresentacao.Veiculo.Tests;

/// <summary>The host's part for the tests: the Fluent theme and the project's style sheets.</summary>
public class TestApp : Application
{
    public override void Initialize()
    {
        // VeiculoStyles is added after FluentTheme, so its styles win where both style the same
        // control.
        Styles.Add(new FluentTheme());
        Styles.Add(new VeiculoStyles());
    }

    /// <summary>
    /// With UseHeadlessDrawing off and Skia on, the headless platform really renders, so controls
    /// get measured bounds for clicks.
    /// </summary>
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<TestApp>().UseSkia().UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });
}

/// <summary>Shared steps: a settings folder of the test's own, a shown window, clicks and typing.</summary>
public static class Tela
{
    public static string NovaPastaConfiguracoes()
    {
        // The folder is only named here, not created, which lets a test place a file at that path.
        var pasta = Path.Combine(Path.GetTempPath(), "solribex-testes-" + Guid.NewGuid().ToString("N"));
        ArmazenamentoConfiguracoes.Pasta = pasta;
        return pasta;
    }

    public static Window Mostrar(Control conteudo)
    {
        var janela = new Window { Width = 1280, Height = 800, Content = conteudo };
        janela.Show();
        // RunJobs runs the work queued by showing the window, and UpdateLayout measures the
        // controls so their bounds are ready for clicks.
        Dispatcher.UIThread.RunJobs();
        janela.UpdateLayout();
        return janela;
    }

    public static T Achar<T>(this Visual raiz, Func<T, bool> condicao = null) where T : Visual =>
        raiz.GetVisualDescendants().OfType<T>().Where(c => condicao == null || condicao(c)).First();

    public static void Clicar(this Window janela, Visual alvo)
    {
        janela.UpdateLayout();
        // Clicks land on the control's centre in window coordinates; TranslatePoint gives null for
        // a control outside the window, and Value then throws.
        var centro = alvo.TranslatePoint(new Point(alvo.Bounds.Width / 2, alvo.Bounds.Height / 2), janela)!.Value;
        janela.MouseDown(centro, MouseButton.Left);
        janela.MouseUp(centro, MouseButton.Left);
        Dispatcher.UIThread.RunJobs();
        janela.UpdateLayout();
    }

    public static void Digitar(this Window janela, TextBox caixa, string texto)
    {
        janela.Clicar(caixa);
        // SelectAll makes the typed text replace the current value, and each character is sent as
        // its own text input, as separate keystrokes would be.
        caixa.SelectAll();
        foreach (var letra in texto)
            janela.KeyTextInput(letra.ToString());
        janela.UpdateLayout();
    }
}
