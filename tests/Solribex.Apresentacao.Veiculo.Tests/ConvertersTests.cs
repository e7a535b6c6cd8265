using System;
using System.Collections.Generic;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;
using Solribex.Mathematics.Model.Dimensions;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.PlaneAngle;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Xunit;
using Cor = Solribex.Mathematics.Model.Drawing.Color;
using G = Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters.ConvertersGuia;

namespace Solribex.Apresentacao.Veiculo.Tests;

/// <summary>Job J9: the converters, called through IValueConverter / IMultiValueConverter as a binding calls them.</summary>
public class ConvertersTests
{
    private static object C(IValueConverter c, object v) => c.Convert(v, typeof(object), null, CultureInfo.InvariantCulture);

    private static Color Solida(object pincel) => Assert.IsAssignableFrom<ISolidColorBrush>(pincel).Color;

    private static Thickness Margem(object t) => Assert.IsType<Thickness>(t);

    [AvaloniaFact]
    public void Prioridade_FundoETextoPorNome()
    {
        Assert.Equal(Color.Parse("#FF575D"), Solida(C(G.PrioridadeToBackgroundConverter, StringsNavegacao.AltaPrioridade)));
        Assert.Equal(Color.Parse("#FFEDB2"), Solida(C(G.PrioridadeToBackgroundConverter, StringsNavegacao.MediaPrioridade)));
        Assert.Equal(Color.Parse("#76FD9E"), Solida(C(G.PrioridadeToBackgroundConverter, StringsNavegacao.BaixaPrioridade)));
        Assert.Equal(Colors.Transparent, Solida(C(G.PrioridadeToBackgroundConverter, "outra")));
        Assert.Equal(Colors.Transparent, Solida(C(G.PrioridadeToBackgroundConverter, null)));

        Assert.Equal(Colors.White, Solida(C(G.PrioridadeToForegroundConverter, StringsNavegacao.AltaPrioridade)));
        Assert.Equal(Colors.Black, Solida(C(G.PrioridadeToForegroundConverter, StringsNavegacao.MediaPrioridade)));
        Assert.Equal(Colors.Transparent, Solida(C(G.PrioridadeToForegroundConverter, null)));
    }

    [AvaloniaFact]
    public void Corte_CinzaQuandoDesconhecidoECoresDeLigadoEDesligado()
    {
        Assert.Equal(Colors.Gray, Solida(C(G.BooleanToCorteStatusOnColorConverter, null)));
        Assert.Equal(Color.Parse("#76FD9E"), Solida(C(G.BooleanToCorteStatusOnColorConverter, true)));
        Assert.Equal(Color.Parse("#5DE4FF"), Solida(C(G.BooleanToCorteStatusOnColorConverter, false)));

        Assert.Equal(Colors.Gray, Solida(C(G.BooleanToCorteStatusOffColorConverter, null)));
        Assert.Equal(Color.Parse("#E20613"), Solida(C(G.BooleanToCorteStatusOffColorConverter, true)));
        Assert.Equal(Color.Parse("#FCBB64"), Solida(C(G.BooleanToCorteStatusOffColorConverter, false)));
    }

    [AvaloniaFact]
    public void ArredondamentosETextos_ComSeusRamosNulos()
    {
        // Under a comma culture: the texts that promise a dot must keep it; the Km text follows the culture.
        var cultura = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
        try { ArredondamentosETextos(); }
        finally { CultureInfo.CurrentCulture = cultura; }
    }

    private static void ArredondamentosETextos()
    {
        Assert.Equal("12.3%", C(G.PercentToStringConverter, new Percent(12.345f)));
        Assert.Equal("0.0%", C(G.PercentToStringConverter, null));
        Assert.Equal(3.14f, C(G.HectareToFloatConverter, new Hectare(3.14159f)));
        Assert.Equal(0f, C(G.HectareToFloatConverter, null));
        Assert.Equal(2.35f, C(G.FloatHectareToFloatConverter, 2.349f));
        Assert.Equal(0f, C(G.FloatHectareToFloatConverter, null));
        Assert.Equal("2.5 ha", C(G.HectareToStringConverter, new Hectare(2.499f)));
        Assert.Equal("0.00 ha", C(G.HectareToStringConverter, null));

        Assert.Equal(5.28f, C(G.VelocidadeToFloatConverter, new KilometrePerHour(5.278f)));
        Assert.Equal(0f, C(G.VelocidadeToFloatConverter, null));
        // Up to 0.4 km/h (jitter while standing) shows 0; above it, one decimal.
        Assert.Equal(0f, C(G.KilometerPerHourToFloatConverter, new KilometrePerHour(0.4f)));
        Assert.Equal(5.3f, C(G.KilometerPerHourToFloatConverter, new KilometrePerHour(5.27f)));
        Assert.Equal(0f, C(G.KilometerPerHourToFloatConverter, null));

        Assert.Equal("45.3º", C(G.ArcDegreeToStringConverter, new ArcDegree(45.26f)));
        Assert.Equal("0.0º", C(G.ArcDegreeToStringConverter, null));

        Assert.Equal(1.24f, C(G.KilometerToFloatConverter, new Kilometre(1.236f)));
        Assert.Equal(0f, C(G.KilometerToFloatConverter, null));
        Assert.Equal(7.01f, C(G.FloatKilometerToFloatConverter, 7.0089f));
        Assert.Equal(0f, C(G.FloatKilometerToFloatConverter, null));
        Assert.Equal("12,35 Km", C(G.KilometerToStringConverter, new Kilometre(12.346f)));
        Assert.Equal("0.0 km", C(G.KilometerToStringConverter, null));

        Assert.Equal(12.3f, C(G.FloatMeterToFloatCentimeterConverter, 0.1234f));
        Assert.Equal(2.5f, C(G.FloatAbsoluteConverter, -2.5f));
        Assert.Equal(0f, C(G.FloatAbsoluteConverter, null));

        Assert.Equal("01:02:05", C(G.SecondToHourToStringConverter, 3725f));
        Assert.Equal("00:59:59", C(G.SecondToHourToStringConverter, 3599.9f)); // truncated, not rounded
        Assert.Equal("100:10:10", C(G.SecondToHourToStringConverter, 360610f));
        Assert.Equal("00:00:00", C(G.SecondToHourToStringConverter, null));
    }

    [AvaloniaTheory]
    [InlineData("1,2.5,3,4", 1, 2.5, 3, 4)]
    [InlineData("1,2,3", 0, 0, 0, 0)]
    [InlineData("", 0, 0, 0, 0)]
    public void Espessura_QuatroPartesOuZero(string texto, double l, double t, double r, double b)
    {
        Assert.Equal(new Thickness(l, t, r, b), Margem(C(G.StringToThicknessConverter, texto)));
    }

    [AvaloniaFact]
    public void Colunas_UmaColunaTemMedidasProprias()
    {
        Assert.Equal(new Thickness(0, 0, 0, 20), Margem(C(G.ColumnsToThicknessConverter, 1)));
        Assert.Equal(new Thickness(0), Margem(C(G.ColumnsToThicknessConverter, null)));
        Assert.Equal(new Thickness(12), Margem(C(G.ColumnsToButtonsConverter, 1)));
        Assert.Equal(new Thickness(24), Margem(C(G.ColumnsToButtonsConverter, 2)));
        Assert.Equal(200d, C(G.ColumnsToWidthConverter, 1));
        Assert.Equal(339d, C(G.ColumnsToWidthConverter, null));
    }

    [AvaloniaFact]
    public void HexToColor_SeisOuOitoDigitosComOuSemCerquilha()
    {
        Assert.Equal(System.Drawing.Color.FromArgb(255, 0xFF, 0x57, 0x5D), VeiculoExtensions.HexToColor("#FF575D"));
        Assert.Equal(System.Drawing.Color.FromArgb(0x80, 0x11, 0x22, 0x33), VeiculoExtensions.HexToColor("80112233"));
        Assert.Throws<ArgumentException>(() => VeiculoExtensions.HexToColor("#12345"));
    }

    [Fact]
    public void AddRange_IgnoraLadosNulosEMantemAOrdem()
    {
        ICollection<int> destino = new List<int> { 1 };
        destino.AddRange(null);
        ((ICollection<int>)null).AddRange(new[] { 9 });
        destino.AddRange(new[] { 3, 2 });
        Assert.Equal(new[] { 1, 3, 2 }, destino);
    }

    [AvaloniaFact]
    public void ConverterColorToBrush_IdaEVoltaComMagentaDeReserva()
    {
        IValueConverter c = new ConverterColorToBrush();
        // Channels are cast to byte: 300 wraps to 44.
        Assert.Equal(Color.FromArgb(128, 44, 2, 3), Solida(C(c, new Cor(128, 300, 2, 3))));
        Assert.Equal(Color.Parse("#FF00FF"), Solida(C(c, "não é cor")));

        Cor Volta(object v) => Assert.IsType<Cor>(c.ConvertBack(v, typeof(Cor), null, CultureInfo.InvariantCulture));
        Assert.Equal(new Cor(10, 20, 30, 40), Volta(new SolidColorBrush(Color.FromArgb(10, 20, 30, 40))));
        Assert.Equal(new Cor(255, 255, 0, 0), Volta(Brushes.Red)); // an immutable solid brush is a solid brush too
        Assert.Equal(new Cor(255, 255, 0, 255), Volta(new LinearGradientBrush()));
        Assert.Equal(new Cor(255, 255, 0, 255), Volta(null));
    }

    [AvaloniaTheory]
    [InlineData(-3, 2)] // left: Ilustracaotrator2
    [InlineData(0, 1)]  // centre: Ilustracaotrator1
    [InlineData(4, 3)]  // right: Ilustracaotrator3
    public void DeslocamentoXTrator_SinalEscolheAImagem(int deslocamento, int lado)
    {
        var imagem = Assert.IsType<Bitmap>(C(G.DeslocamentoXTratorImagem, deslocamento));
        Assert.Equal(new PixelSize(lado, lado), imagem.PixelSize);
    }

    [AvaloniaFact]
    public void IconPathToDesenho_RecursoAntesDoTextoDoCaminho()
    {
        var recurso = Geometry.Parse("M0,0 L4,4");
        Application.Current!.Resources["IconeTesteConv"] = recurso;
        try
        {
            Assert.Same(recurso, C(G.IconPathToDesenho, "IconeTesteConv"));
            Assert.Equal(10, Assert.IsAssignableFrom<Geometry>(C(G.IconPathToDesenho, "M0,0 L10,10")).Bounds.Width);
            Assert.Null(C(G.IconPathToDesenho, ""));
        }
        finally { Application.Current.Resources.Remove("IconeTesteConv"); }
    }

    [AvaloniaFact]
    public void IconesGuia_AlertaAtivoMostraOIconeDeAlerta()
    {
        IMultiValueConverter c = G.IconesGuia;
        Geometry alerta = Geometry.Parse("M0,0 L1,1"), icone = Geometry.Parse("M0,0 L2,2");
        var item = new BotaoBarraInfo3D { NomeAlerta = "Gps" };
        object Icone(params string[] ativos) => c.Convert(new List<object>
        {
            item, AvaloniaProperty.UnsetValue, new Dictionary<string, Geometry> { ["Gps"] = alerta },
            new List<string>(ativos), new Dictionary<string, Geometry> { ["Gps"] = icone },
        }, typeof(Geometry), null, CultureInfo.InvariantCulture);

        Assert.Same(alerta, Icone("Gps"));
        Assert.Same(icone, Icone("Outro"));
        item.NomeAlerta = null;
        Assert.Null(Icone("Gps"));
    }

    [AvaloniaFact]
    public void PequenasRegras_TextosEstadosEDesenhos()
    {
        Assert.Equal(StringsNavegacao.Ocultar, C(G.LinhaGuardadaToApagarTextConverter, null));
        Assert.Equal(StringsNavegacao.Ocultar, C(G.LinhaGuardadaToApagarTextConverter, new ShapeCurva("a")));
        Assert.Equal(StringsNavegacao.Mostrar, C(G.LinhaGuardadaToApagarTextConverter, new ShapeCurva("a", false)));
        Assert.Equal(StringsNavegacao.Secao + " 3", C(G.SecaoNumConverter, 3));
        Assert.Equal(StringsNavegacao.Secao, C(G.SecaoNumConverter, null));

        Assert.Equal(true, C(G.IndexSelectedToBoolConverter, 0));
        Assert.Equal(false, C(G.IndexSelectedToBoolConverter, -1));
        Assert.Equal(false, C(G.IndexSelectedToBoolConverter, null));
        Assert.Equal(true, C(G.FloatToBoolConverter, 0f));
        Assert.Equal(false, C(G.FloatToBoolConverter, null));
        Assert.Equal(true, C(G.ObservableCollectionToNotBooleanConverter, null));
        Assert.Equal(true, C(G.ObservableCollectionToNotBooleanConverter, new List<int>()));
        Assert.Equal(false, C(G.ObservableCollectionToNotBooleanConverter, new List<int> { 1 }));
        Assert.Equal(new Thickness(0, -270, 0, 0), Margem(C(G.BooleanToMarginConverter, true)));
        Assert.Equal(new Thickness(0, -2000, 0, 0), Margem(C(G.BooleanToMarginConverter, null)));

        Assert.Equal(Color.FromArgb(1, 2, 3, 4), Solida(C(G.ColorToIbrushConverter, System.Drawing.Color.FromArgb(1, 2, 3, 4))));
        Assert.Equal(Colors.Transparent, Solida(C(G.ColorToIbrushConverter, null)));
        Assert.NotNull(C(G.StringToGeometryConverter, "M0,0 L1,1"));
        Assert.Null(C(G.StringToGeometryConverter, "não é caminho"));
        Assert.Null(C(G.MemoryStreamToBitmapConverter, null));
    }
}
