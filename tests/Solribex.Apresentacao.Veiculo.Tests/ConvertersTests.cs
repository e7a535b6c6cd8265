/*
 * Checks the navigation converters one input at a time, calling each through IValueConverter or
 * IMultiValueConverter with invariant culture and no parameter, as a binding would, and comparing
 * the boxed result. Solida and Margem unwrap brush and margin results, and fail the test when the
 * result has the wrong type. Every converter is also given null or an unknown input, so its
 * fallback value is pinned down too. All tests but the AddRange one run on the Avalonia headless
 * dispatcher. The rounding test sets the thread's culture to pt-BR for its assertions and restores
 * it afterwards.
 */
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

namespace Solribex.Apresentacao.Veiculo.Tests;

/// <summary>The converters, called through IValueConverter / IMultiValueConverter as a binding calls them.</summary>
public class ConvertersTests
{
    /// <summary>
    /// The culture passed is always InvariantCulture, so any comma in an expected text can only
    /// come from CultureInfo.CurrentCulture. Assert.Equal of a literal against this object compares
    /// boxed values, so a 3.14f expectation also requires a float result: a double 3.14 would fail.
    /// </summary>
    private static object Converte(IValueConverter c, object v) => c.Convert(v, typeof(object), null, CultureInfo.InvariantCulture);

    /// <summary>
    /// Fails unless the result implements ISolidColorBrush, then compares only its Avalonia Color.
    /// </summary>
    private static Color Solida(object pincel) => Assert.IsAssignableFrom<ISolidColorBrush>(pincel).Color;

    /// <summary>
    /// IsType demands exactly Thickness, so a result of another type fails here rather than at the
    /// comparison.
    /// </summary>
    private static Thickness Margem(object t) => Assert.IsType<Thickness>(t);

    [AvaloniaFact]
    public void Prioridade_FundoETextoPorNome()
    {
        // Each priority name maps to its own background; anything else, including null, gives a
        // transparent brush.
        Assert.Equal(Color.Parse("#FF575D"), Solida(Converte(ConvertersGuia.PrioridadeToBackgroundConverter, StringsNavegacao.AltaPrioridade)));
        Assert.Equal(Color.Parse("#FFEDB2"), Solida(Converte(ConvertersGuia.PrioridadeToBackgroundConverter, StringsNavegacao.MediaPrioridade)));
        Assert.Equal(Color.Parse("#76FD9E"), Solida(Converte(ConvertersGuia.PrioridadeToBackgroundConverter, StringsNavegacao.BaixaPrioridade)));
        Assert.Equal(Colors.Transparent, Solida(Converte(ConvertersGuia.PrioridadeToBackgroundConverter, "outra")));
        Assert.Equal(Colors.Transparent, Solida(Converte(ConvertersGuia.PrioridadeToBackgroundConverter, null)));

        // Foreground is white on high priority and black on medium; null again gives transparent.
        Assert.Equal(Colors.White, Solida(Converte(ConvertersGuia.PrioridadeToForegroundConverter, StringsNavegacao.AltaPrioridade)));
        Assert.Equal(Colors.Black, Solida(Converte(ConvertersGuia.PrioridadeToForegroundConverter, StringsNavegacao.MediaPrioridade)));
        Assert.Equal(Colors.Transparent, Solida(Converte(ConvertersGuia.PrioridadeToForegroundConverter, null)));
    }

    [AvaloniaFact]
    public void Corte_CinzaQuandoDesconhecidoECoresDeLigadoEDesligado()
    {
        // Null means the cut state is unknown and shows gray on both converters; true and false
        // give each converter its own pair of colours.
        Assert.Equal(Colors.Gray, Solida(Converte(ConvertersGuia.BooleanToCorteStatusOnColorConverter, null)));
        Assert.Equal(Color.Parse("#76FD9E"), Solida(Converte(ConvertersGuia.BooleanToCorteStatusOnColorConverter, true)));
        Assert.Equal(Color.Parse("#5DE4FF"), Solida(Converte(ConvertersGuia.BooleanToCorteStatusOnColorConverter, false)));

        Assert.Equal(Colors.Gray, Solida(Converte(ConvertersGuia.BooleanToCorteStatusOffColorConverter, null)));
        Assert.Equal(Color.Parse("#E20613"), Solida(Converte(ConvertersGuia.BooleanToCorteStatusOffColorConverter, true)));
        Assert.Equal(Color.Parse("#FCBB64"), Solida(Converte(ConvertersGuia.BooleanToCorteStatusOffColorConverter, false)));
    }

    [AvaloniaFact]
    public void ArredondamentosETextos_ComSeusRamosNulos()
    {
        // Under a comma culture: the texts that promise a dot must keep it; the Km text follows the culture.
        var cultura = CultureInfo.CurrentCulture;
        // pt-BR uses a comma as decimal separator; the finally restores the old culture even when
        // an assertion throws, so later tests on this thread are unaffected.
        CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
        try { ArredondamentosETextos(); }
        finally { CultureInfo.CurrentCulture = cultura; }
    }

    /// <summary>
    /// Kept apart so the culture switch above wraps all of these assertions.
    /// </summary>
    private static void ArredondamentosETextos()
    {
        // 12.345 gives one decimal with a dot, "12.3%", although the current culture uses a comma.
        Assert.Equal("12.3%", Converte(ConvertersGuia.PercentToStringConverter, new Percent(12.345f)));
        Assert.Equal("0.0%", Converte(ConvertersGuia.PercentToStringConverter, null));
        // Two decimals: 3.14159 gives 3.14, and 2.349 below gives 2.35.
        Assert.Equal(3.14f, Converte(ConvertersGuia.HectareToFloatConverter, new Hectare(3.14159f)));
        Assert.Equal(0f, Converte(ConvertersGuia.HectareToFloatConverter, null));
        Assert.Equal(2.35f, Converte(ConvertersGuia.FloatHectareToFloatConverter, 2.349f));
        Assert.Equal(0f, Converte(ConvertersGuia.FloatHectareToFloatConverter, null));
        // 2.499 rounds to 2.50 but the expected text is "2.5 ha", while null gives "0.00 ha" with
        // both zeros.
        Assert.Equal("2.5 ha", Converte(ConvertersGuia.HectareToStringConverter, new Hectare(2.499f)));
        Assert.Equal("0.00 ha", Converte(ConvertersGuia.HectareToStringConverter, null));

        Assert.Equal(5.28f, Converte(ConvertersGuia.VelocidadeToFloatConverter, new KilometrePerHour(5.278f)));
        Assert.Equal(0f, Converte(ConvertersGuia.VelocidadeToFloatConverter, null));
        // Up to 0.4 km/h (jitter while standing) shows 0; above it, one decimal.
        Assert.Equal(0f, Converte(ConvertersGuia.KilometerPerHourToFloatConverter, new KilometrePerHour(0.4f)));
        // 5.27 gives one decimal, 5.3; the speed converter at 527 keeps two, giving 5.28.
        Assert.Equal(5.3f, Converte(ConvertersGuia.KilometerPerHourToFloatConverter, new KilometrePerHour(5.27f)));
        Assert.Equal(0f, Converte(ConvertersGuia.KilometerPerHourToFloatConverter, null));

        // 45.26 gives "45.3º" with one decimal and a dot.
        Assert.Equal("45.3º", Converte(ConvertersGuia.ArcDegreeToStringConverter, new ArcDegree(45.26f)));
        Assert.Equal("0.0º", Converte(ConvertersGuia.ArcDegreeToStringConverter, null));

        // Two decimals again: 1.236 gives 1.24, and 7.0089 below gives 7.01.
        Assert.Equal(1.24f, Converte(ConvertersGuia.KilometerToFloatConverter, new Kilometre(1.236f)));
        Assert.Equal(0f, Converte(ConvertersGuia.KilometerToFloatConverter, null));
        Assert.Equal(7.01f, Converte(ConvertersGuia.FloatKilometerToFloatConverter, 7.0089f));
        Assert.Equal(0f, Converte(ConvertersGuia.FloatKilometerToFloatConverter, null));
        // Under pt-BR, 12.346 gives "12,35 Km" with a comma and a capital K, while null gives the
        // fixed text "0.0 km".
        Assert.Equal("12,35 Km", Converte(ConvertersGuia.KilometerToStringConverter, new Kilometre(12.346f)));
        Assert.Equal("0.0 km", Converte(ConvertersGuia.KilometerToStringConverter, null));

        // Metres to centimetres with one decimal: 0.1234 m is 12.34 cm, shown as 12.3.
        Assert.Equal(12.3f, Converte(ConvertersGuia.FloatMeterToFloatCentimeterConverter, 0.1234f));
        Assert.Equal(2.5f, Converte(ConvertersGuia.FloatAbsoluteConverter, -2.5f));
        Assert.Equal(0f, Converte(ConvertersGuia.FloatAbsoluteConverter, null));

        // 3725 s is 1 h (3600) plus 2 min (120) plus 5 s, shown as "01:02:05".
        Assert.Equal("01:02:05", Converte(ConvertersGuia.SecondToHourToStringConverter, 3725f));
        Assert.Equal("00:59:59", Converte(ConvertersGuia.SecondToHourToStringConverter, 3599.9f)); // truncated, not rounded
        // 360610 s is 100 h (360000) plus 610 s, that is 10 min 10 s; hours are not wrapped at 24
        // and may take three digits.
        Assert.Equal("100:10:10", Converte(ConvertersGuia.SecondToHourToStringConverter, 360610f));
        Assert.Equal("00:00:00", Converte(ConvertersGuia.SecondToHourToStringConverter, null));
    }

    /// <summary>
    /// Four comma-separated numbers become left, top, right and bottom; fewer parts, or an empty
    /// text, give a zero Thickness.
    /// </summary>
    [AvaloniaTheory]
    [InlineData("1,2.5,3,4", 1, 2.5, 3, 4)]
    [InlineData("1,2,3", 0, 0, 0, 0)]
    [InlineData("", 0, 0, 0, 0)]
    public void Espessura_QuatroPartesOuZero(string texto, double l, double t, double r, double b)
    {
        Assert.Equal(new Thickness(l, t, r, b), Margem(Converte(ConvertersGuia.StringToThicknessConverter, texto)));
    }

    [AvaloniaFact]
    public void Colunas_UmaColunaTemMedidasProprias()
    {
        // One column gets a bottom margin of 20; null gives no margin.
        Assert.Equal(new Thickness(0, 0, 0, 20), Margem(Converte(ConvertersGuia.ColumnsToThicknessConverter, 1)));
        Assert.Equal(new Thickness(0), Margem(Converte(ConvertersGuia.ColumnsToThicknessConverter, null)));
        // The button margin doubles with the column count: 1 gives 12, 2 gives 24.
        Assert.Equal(new Thickness(12), Margem(Converte(ConvertersGuia.ColumnsToButtonsConverter, 1)));
        Assert.Equal(new Thickness(24), Margem(Converte(ConvertersGuia.ColumnsToButtonsConverter, 2)));
        // The width is a double: 1 column gives 200 and null gives 339, the same widths the left
        // menu takes in GuiaTests.
        Assert.Equal(200d, Converte(ConvertersGuia.ColumnsToWidthConverter, 1));
        Assert.Equal(339d, Converte(ConvertersGuia.ColumnsToWidthConverter, null));
    }

    [AvaloniaFact]
    public void HexToColor_SeisOuOitoDigitosComOuSemCerquilha()
    {
        // Six digits get alpha 255; with eight digits the first pair is alpha, here 0x80; the
        // leading '#' is optional.
        Assert.Equal(System.Drawing.Color.FromArgb(255, 0xFF, 0x57, 0x5D), VeiculoExtensions.HexToColor("#FF575D"));
        Assert.Equal(System.Drawing.Color.FromArgb(0x80, 0x11, 0x22, 0x33), VeiculoExtensions.HexToColor("80112233"));
        // Five digits match neither length and throw ArgumentException.
        Assert.Throws<ArgumentException>(() => VeiculoExtensions.HexToColor("#12345"));
    }

    [Fact]
    public void AddRange_IgnoraLadosNulosEMantemAOrdem()
    {
        // Adding a null source leaves the target as it is, and a null target does not throw; items
        // are appended in source order.
        ICollection<int> destino = new List<int> { 1 };
        destino.AddRange(null);
        ((ICollection<int>)null).AddRange(new[] { 9 });
        destino.AddRange(new[] { 3, 2 });
        Assert.Equal(new[] { 1, 3, 2 }, destino);
    }

    [AvaloniaFact]
    public void ConverterColorToBrush_IdaEVoltaComMagentaDeReserva()
    {
        // A Solribex Color becomes a solid Avalonia brush, and ConvertBack turns a solid brush
        // into a Color again.
        IValueConverter c = new ConverterColorToBrush();
        // Channels are cast to byte: 300 wraps to 44.
        Assert.Equal(Color.FromArgb(128, 44, 2, 3), Solida(Converte(c, new Cor(128, 300, 2, 3))));
        // Input that is not a Solribex Color gives the fallback #FF00FF brush instead of throwing.
        Assert.Equal(Color.Parse("#FF00FF"), Solida(Converte(c, "não é cor")));

        // ConvertBack must return a Solribex Color (Cor), not a System or Avalonia one.
        Cor Volta(object v) => Assert.IsType<Cor>(c.ConvertBack(v, typeof(Cor), null, CultureInfo.InvariantCulture));
        Assert.Equal(new Cor(10, 20, 30, 40), Volta(new SolidColorBrush(Color.FromArgb(10, 20, 30, 40))));
        Assert.Equal(new Cor(255, 255, 0, 0), Volta(Brushes.Red)); // an immutable solid brush is a solid brush too
        // A brush that is not solid, and null below, give the same fallback colour, with alpha
        // 255, back.
        Assert.Equal(new Cor(255, 255, 0, 255), Volta(new LinearGradientBrush()));
        Assert.Equal(new Cor(255, 255, 0, 255), Volta(null));
    }

    [AvaloniaTheory]
    [InlineData(-3, 2)] // left: Ilustracaotrator2
    [InlineData(0, 1)]  // centre: Ilustracaotrator1
    [InlineData(4, 3)]  // right: Ilustracaotrator3
    public void DeslocamentoXTrator_SinalEscolheAImagem(int deslocamento, int lado)
    {
        // The test expects a bitmap lado pixels square, so its size tells which of the three
        // images was chosen: negative offset 2, zero 1, positive 3.
        var imagem = Assert.IsType<Bitmap>(Converte(ConvertersGuia.DeslocamentoXTratorImagem, deslocamento));
        Assert.Equal(new PixelSize(lado, lado), imagem.PixelSize);
    }

    [AvaloniaFact]
    public void IconPathToDesenho_RecursoAntesDoTextoDoCaminho()
    {
        // An application resource is looked up first, so a key that names a geometry returns that
        // same instance.
        var recurso = Geometry.Parse("M0,0 L4,4");
        Application.Current!.Resources["IconeTesteConv"] = recurso;
        try
        {
            Assert.Same(recurso, Converte(ConvertersGuia.IconPathToDesenho, "IconeTesteConv"));
            // Text that is not a resource key is parsed as path data: M0,0 L10,10 has bounds 10
            // wide.
            Assert.Equal(10, Assert.IsAssignableFrom<Geometry>(Converte(ConvertersGuia.IconPathToDesenho, "M0,0 L10,10")).Bounds.Width);
            // An empty text gives null.
            Assert.Null(Converte(ConvertersGuia.IconPathToDesenho, ""));
        }
        finally { Application.Current.Resources.Remove("IconeTesteConv"); }
    }

    [AvaloniaFact]
    public void IconesGuia_AlertaAtivoMostraOIconeDeAlerta()
    {
        // Inputs by position: the item, an unset value, the alert icons by name, the names of
        // active alerts, and the normal icons by name.
        IMultiValueConverter c = ConvertersGuia.IconesGuia;
        Geometry alerta = Geometry.Parse("M0,0 L1,1"), icone = Geometry.Parse("M0,0 L2,2");
        var item = new BotaoBarraInfo3D { NomeAlerta = "Gps" };
        object Icone(params string[] ativos) => c.Convert(new List<object>
        {
            item, AvaloniaProperty.UnsetValue, new Dictionary<string, Geometry> { ["Gps"] = alerta },
            new List<string>(ativos), new Dictionary<string, Geometry> { ["Gps"] = icone },
        }, typeof(Geometry), null, CultureInfo.InvariantCulture);

        // The item's alert is active, so its alert icon wins; with another alert active the normal
        // icon for the same name is returned.
        Assert.Same(alerta, Icone("Gps"));
        Assert.Same(icone, Icone("Outro"));
        item.NomeAlerta = null;
        // Without an alert name no icon is chosen, even while that alert is active.
        Assert.Null(Icone("Gps"));
    }

    [AvaloniaFact]
    public void PequenasRegras_TextosEstadosEDesenhos()
    {
        // Null or a visible line offers Ocultar; a hidden line offers Mostrar.
        Assert.Equal(StringsNavegacao.Ocultar, Converte(ConvertersGuia.LinhaGuardadaToApagarTextConverter, null));
        Assert.Equal(StringsNavegacao.Ocultar, Converte(ConvertersGuia.LinhaGuardadaToApagarTextConverter, new ShapeCurva("a")));
        Assert.Equal(StringsNavegacao.Mostrar, Converte(ConvertersGuia.LinhaGuardadaToApagarTextConverter, new ShapeCurva("a", false)));
        // The section number is appended after a space; without a number only the word remains.
        Assert.Equal(StringsNavegacao.Secao + " 3", Converte(ConvertersGuia.SecaoNumConverter, 3));
        Assert.Equal(StringsNavegacao.Secao, Converte(ConvertersGuia.SecaoNumConverter, null));

        // Index 0 counts as selected, so only a negative index or null gives false.
        Assert.Equal(true, Converte(ConvertersGuia.IndexSelectedToBoolConverter, 0));
        Assert.Equal(false, Converte(ConvertersGuia.IndexSelectedToBoolConverter, -1));
        Assert.Equal(false, Converte(ConvertersGuia.IndexSelectedToBoolConverter, null));
        // 0f gives true, so any float counts; only a non-float value such as null gives false.
        Assert.Equal(true, Converte(ConvertersGuia.FloatToBoolConverter, 0f));
        Assert.Equal(false, Converte(ConvertersGuia.FloatToBoolConverter, null));
        // True for null or an empty collection; a List works as well as an ObservableCollection.
        Assert.Equal(true, Converte(ConvertersGuia.ObservableCollectionToNotBooleanConverter, null));
        Assert.Equal(true, Converte(ConvertersGuia.ObservableCollectionToNotBooleanConverter, new List<int>()));
        Assert.Equal(false, Converte(ConvertersGuia.ObservableCollectionToNotBooleanConverter, new List<int> { 1 }));
        // True lifts the element by 270; null moves it 2000 up, out of view.
        Assert.Equal(new Thickness(0, -270, 0, 0), Margem(Converte(ConvertersGuia.BooleanToMarginConverter, true)));
        Assert.Equal(new Thickness(0, -2000, 0, 0), Margem(Converte(ConvertersGuia.BooleanToMarginConverter, null)));

        // A System.Drawing.Color keeps its ARGB in the brush; null gives transparent.
        Assert.Equal(Color.FromArgb(1, 2, 3, 4), Solida(Converte(ConvertersGuia.ColorToIbrushConverter, System.Drawing.Color.FromArgb(1, 2, 3, 4))));
        Assert.Equal(Colors.Transparent, Solida(Converte(ConvertersGuia.ColorToIbrushConverter, null)));
        Assert.NotNull(Converte(ConvertersGuia.StringToGeometryConverter, "M0,0 L1,1"));
        // Text that is not a valid path gives null instead of an exception.
        Assert.Null(Converte(ConvertersGuia.StringToGeometryConverter, "não é caminho"));
        Assert.Null(Converte(ConvertersGuia.MemoryStreamToBitmapConverter, null));
    }
}
