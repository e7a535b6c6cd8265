// The host program's part, and no more: builds the container from the registration, loads
// VeiculoStyles and opens one settings screen or the guidance view in a 1280x800 window.
// Usage: dotnet run --project example -- barra|gps|geral|guia|guia-backup
using System;
using System.IO;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Themes.Fluent;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Framework.Apresentacao.Navegacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloGuia;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.DependencyInversion;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes;

namespace Example;

public static class Program
{
    [STAThread]
    public static int Main(string[] args)
    {
        // Exactly one argument, and it must be one of the five screen names. Anything else,
        // including no argument or extra arguments, prints the usage and exits with 2 before
        // Avalonia starts.
        if (args.Length != 1 || Array.IndexOf(new[] { "barra", "gps", "geral", "guia", "guia-backup" }, args[0]) < 0)
        {
            Console.Error.WriteLine("usage: Example barra|gps|geral|guia|guia-backup");
            return 2;
        }
        // The chosen name reaches App through the builder's factory. The int returned by the
        // desktop lifetime becomes the process exit code.
        return AppBuilder.Configure(() => new App(args[0])).UsePlatformDetect().StartWithClassicDesktopLifetime(args);
    }
}

/// <summary>
/// tela selects the control that OnFrameworkInitializationCompleted puts in the window.
/// </summary>
public sealed class App(string tela) : Application
{
    /// <summary>
    /// A parameterless construction shows the light-bar screen.
    /// </summary>
    public App() : this("barra")
    {
    }

    public override void Initialize()
    {
        RequestedThemeVariant = ThemeVariant.Dark;
        Styles.Add(new FluentTheme());
        // Added after FluentTheme, so its styles are applied on top of the theme's.
        Styles.Add(new VeiculoStyles());
    }

    public override void OnFrameworkInitializationCompleted()
    {
        // Saving really writes: the settings file goes to a folder of the example's own.
        ArmazenamentoConfiguracoes.Pasta = Path.Combine(AppContext.BaseDirectory, "configuracoes");
        // Every destination that NavegacaoHost reports is echoed to the console.
        NavegacaoHost.Navegou += destino => Console.WriteLine($"navegação: {destino}");

        // The three settings screens are resolved from the container. Any other name, already
        // limited to "guia" or "guia-backup" by Main, is built directly by VisaoGuia, and
        // "guia-backup" selects the backup right menu.
        var servicos = new VeiculoControladorApresentacaoContainerRegistration().BuildServiceProvider();
        Control conteudo = tela switch
        {
            "barra" => servicos.GetRequiredService<ApresentacaoConfiguracaoBarraDeLuzVeiculo>(),
            "gps" => servicos.GetRequiredService<ApresentacaoConfiguracaoGpsVeiculoGuia>(),
            "geral" => servicos.GetRequiredService<ApresentacaoConfiguracaoGeralVeiculoGuia>(),
            _ => VisaoGuia.Criar(tela == "guia-backup")
        };
        ((IClassicDesktopStyleApplicationLifetime)ApplicationLifetime!).MainWindow = new Window
        {
            Title = tela,
            Width = 1280,
            Height = 800,
            CanResize = false,
            Background = Brushes.Black,
            Content = conteudo
        };
        base.OnFrameworkInitializationCompleted();
    }
}
