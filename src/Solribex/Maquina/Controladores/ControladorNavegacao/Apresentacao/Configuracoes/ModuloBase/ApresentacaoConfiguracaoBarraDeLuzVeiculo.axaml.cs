/*
 * Builds the vehicle light-bar settings screen in code and scales a fixed 1280×800 layout to the
 * window with a Viewbox. The loaded XAML content is set aside, and four pop-up templates are
 * registered as deferred resources before the three DialogHost pop-ups look them up by key. The
 * screen shows two integer fields bound two-way to DistanciaEntreLeds and RealinhamentoAutomatico,
 * and the distance value is also echoed on the scale under the bar image. The back button either
 * opens the "not saved" pop-up or navigates by controller type.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Data;
using Avalonia.Input.TextInput;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes.ModuloBase;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloBase;

public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo
	: Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo,
		Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador.IdentidadeTipoControladorNavegacao,
		Void>
{
	/// <summary>
	/// Base avares URI for image assets; CarregarImagem appends a bare file name such as
	/// "Alinhado.png".
	/// </summary>
	private const string CaminhoAssets = "avares://Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao/Assets/";

	// ReSharper disable once UnusedMember.Global
	public ApresentacaoConfiguracaoBarraDeLuzVeiculo() : this(new ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo( ))
	{
	}

	// ReSharper disable once MemberCanBePrivate.Global
	public ApresentacaoConfiguracaoBarraDeLuzVeiculo(ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo modelo) : base(
		modelo
	)
	{
		// The hand-built InitializeComponent below, not generated code, builds the whole visual
		// tree.
		InitializeComponent( );
	}

	/// <summary>
	/// Resources must be added before CriarPopUp runs, because it resolves each template key with
	/// FindResource. The name scope is attached and completed only after every named control is
	/// registered.
	/// </summary>
	private void InitializeComponent( )
	{
		var escopoNomes = new NameScope( );
		// The .axaml holds the "not saved" dialog: it is loaded onto this screen first, kept for
		// BuildPopUpNaoSalvo, and the screen built below takes its place as the content.
		Populate(this);
		dialogoNaoSalvo = (Control)Content;

		var recursos = (ResourceDictionary)Resources;
		recursos.AddDeferred("DistanciaAtivar", ViewBuilders.BuildChevronGeometry);
		recursos.AddDeferred("PopUpSalvar", ViewBuilders.BuildPopUpSalvarTemplate);
		recursos.AddDeferred("PopUpErro", ViewBuilders.BuildPopUpErroTemplate);
		recursos.AddDeferred("PopUpNaoSalvo", _ => ViewBuilders.BuildPopUpNaoSalvoTemplate(new ProvedorTela(this)));

		var grade = new Grid
		{
			Background = new ImmutableSolidColorBrush(0xFF040404),
			Height = 800,
			RowDefinitions = new RowDefinitions("64,*"),
			Width = 1280
		};
		Content = new Viewbox { Child = grade };

		var barraStatus = new VHeader
		{
			Name = "BarraStatus",
			VButtonIconOneVerticalAlignment = VerticalAlignment.Center,
			VButtonIconTwoForeground = new ImmutableSolidColorBrush(0xFFFC1D2F),
			VButtonNormalBackground = new ImmutableSolidColorBrush(0x00FFFFFF),
			VButtonPressedBackground = new ImmutableSolidColorBrush(0x00FFFFFF),
			VButtonSolribexHeight = 50,
			VFirstText = StringsNavegacao.BarraDeLuz,
			VFirstTextForeground = new ImmutableSolidColorBrush(0xFF5CC4E6),
			VHeaderBackground = new ImmutableSolidColorBrush(0xFF000000),
			VHeaderHeight = 64,
			VIconsPartWidth = 264,
			VIsFirstTextVisible = true,
			VIsSecondTextVisible = true,
			VTextsFontSize = 32,
			VTextsFontWeight = FontWeight.SemiBold,
			VTextsForeground = new ImmutableSolidColorBrush(0xFF5CC4E6),
			VTextsWidth = 767,
			VerticalAlignment = VerticalAlignment.Top
		};
		Grid.SetRow(barraStatus, 0);
		barraStatus.Bind(VHeader.VButtonIconTwoProperty, barraStatus.GetResourceObservable("nameSolribex"));
		grade.Children.Add(barraStatus);
		escopoNomes.Register("BarraStatus", barraStatus);

		var painelBarra = new StackPanel( );
		Grid.SetRow(painelBarra, 1);
		painelBarra.Children.Add(new Image
		{
			Height = 220,
			HorizontalAlignment = HorizontalAlignment.Center,
			Margin = new Thickness(0, 54, 0, 0),
			Source = CarregarImagem("BarraDeLuz2.png"),
			VerticalAlignment = VerticalAlignment.Top,
			Width = 717
		});

		var escala = new Grid
		{
			HorizontalAlignment = HorizontalAlignment.Center,
			Margin = new Thickness(0, -30, 0, 0),
			Width = 310
		};
		escala.Children.Add(CriarTextoDistancia(HorizontalAlignment.Left));
		escala.Children.Add(new TextBlock
		{
			FontSize = 32,
			FontWeight = FontWeight.SemiBold,
			Foreground = new ImmutableSolidColorBrush(0xFF5DE4FF),
			HorizontalAlignment = HorizontalAlignment.Center,
			Text = "0",
			TextAlignment = TextAlignment.Center
		});
		escala.Children.Add(CriarTextoDistancia(HorizontalAlignment.Right));
		painelBarra.Children.Add(escala);

		var divisoria = new StackPanel
		{
			HorizontalAlignment = HorizontalAlignment.Center,
			Margin = new Thickness(0, 25, 0, 25),
			Orientation = Orientation.Horizontal
		};
		divisoria.Children.Add(new Border
		{
			BorderBrush = CriarGradiente(new RelativePoint(0, 1, RelativeUnit.Relative), new RelativePoint(1, 0, RelativeUnit.Relative)),
			BorderThickness = new Thickness(0, 0, 0, 3),
			HorizontalAlignment = HorizontalAlignment.Center,
			Width = 250
		});
		divisoria.Children.Add(new Border
		{
			BorderBrush = CriarGradiente(new RelativePoint(1, 0, RelativeUnit.Relative), new RelativePoint(0, 1, RelativeUnit.Relative)),
			BorderThickness = new Thickness(0, 0, 0, 3),
			HorizontalAlignment = HorizontalAlignment.Center,
			Width = 250
		});
		painelBarra.Children.Add(divisoria);

		painelBarra.Children.Add(new TextBlock
		{
			FontSize = 32,
			FontWeight = FontWeight.SemiBold,
			Foreground = new ImmutableSolidColorBrush(0xFF5DE4FF),
			HorizontalAlignment = HorizontalAlignment.Center,
			Text = StringsNavegacao.ConfiguracaoDaBarra,
			TextAlignment = TextAlignment.Center
		});

		var campos = new Grid
		{
			ColumnDefinitions = new ColumnDefinitions("481,481"),
			Margin = new Thickness(0, 32, 0, 0),
			RowDefinitions = new RowDefinitions("63,67"),
			Width = 962
		};

		var rotuloDistancia = CriarRotulo(StringsNavegacao.DistanciaEntreLedsCm, HorizontalAlignment.Left);
		Grid.SetColumn(rotuloDistancia, 0);
		Grid.SetRow(rotuloDistancia, 0);
		campos.Children.Add(rotuloDistancia);

		var campoDistancia = CriarCampoNumerico("DistanciaEntreLeds", HorizontalAlignment.Left);
		Grid.SetColumn(campoDistancia, 0);
		Grid.SetRow(campoDistancia, 1);
		campos.Children.Add(campoDistancia);

		var separador = new StackPanel { HorizontalAlignment = HorizontalAlignment.Right };
		Grid.SetColumn(separador, 0);
		Grid.SetRow(separador, 0);
		Grid.SetRowSpan(separador, 2);
		separador.Children.Add(new Border
		{
			BorderBrush = CriarGradiente(new RelativePoint(1, 0, RelativeUnit.Relative), new RelativePoint(0, 1, RelativeUnit.Relative)),
			BorderThickness = new Thickness(0, 0, 3, 0),
			Height = 65,
			HorizontalAlignment = HorizontalAlignment.Center
		});
		separador.Children.Add(new Border
		{
			BorderBrush = CriarGradiente(new RelativePoint(0, 1, RelativeUnit.Relative), new RelativePoint(1, 0, RelativeUnit.Relative)),
			BorderThickness = new Thickness(0, 0, 3, 0),
			Height = 65,
			HorizontalAlignment = HorizontalAlignment.Center
		});
		campos.Children.Add(separador);

		var rotuloRealinhamento = CriarRotulo(StringsNavegacao.RealinhamentoAutoCM, HorizontalAlignment.Right);
		Grid.SetColumn(rotuloRealinhamento, 1);
		Grid.SetRow(rotuloRealinhamento, 0);
		campos.Children.Add(rotuloRealinhamento);

		var campoRealinhamento = CriarCampoNumerico("RealinhamentoAutomatico", HorizontalAlignment.Right);
		Grid.SetColumn(campoRealinhamento, 1);
		Grid.SetRow(campoRealinhamento, 1);
		campos.Children.Add(campoRealinhamento);

		painelBarra.Children.Add(campos);
		grade.Children.Add(painelBarra);

		var legenda = new StackPanel
		{
			HorizontalAlignment = HorizontalAlignment.Left,
			Margin = new Thickness(48, 158, 0, 0),
			Spacing = 16
		};
		Grid.SetRow(legenda, 1);
		legenda.Children.Add(new TextBlock
		{
			FontSize = 22,
			FontWeight = FontWeight.SemiBold,
			Foreground = new ImmutableSolidColorBrush(0xFF5DE4FF),
			HorizontalAlignment = HorizontalAlignment.Center,
			Text = StringsNavegacao.SensibilidadeDaBarra,
			TextAlignment = TextAlignment.Center
		});
		legenda.Children.Add(CriarItemLegenda("Alinhado.png", StringsNavegacao.Alinhado));
		legenda.Children.Add(CriarItemLegenda("Desalinhado.png", StringsNavegacao.Desalinhado));
		grade.Children.Add(legenda);

		grade.Children.Add(SalvarPopUp = CriarPopUp("SalvarPopUp", "PopUpSalvar", escopoNomes));
		grade.Children.Add(PopUpNaoSalvo = CriarPopUp("PopUpNaoSalvo", "PopUpNaoSalvo", escopoNomes));
		grade.Children.Add(ErroPopUp = CriarPopUp("ErroPopUp", "PopUpErro", escopoNomes));

		var botaoVoltar = new VButton
		{
			HorizontalAlignment = HorizontalAlignment.Left,
			VText = StringsNavegacao.Voltar,
			VerticalAlignment = VerticalAlignment.Bottom
		};
		botaoVoltar.Classes.Add("Navegacao");
		botaoVoltar.Click += ButtonVoltar_OnClick;
		Grid.SetRow(botaoVoltar, 1);
		grade.Children.Add(botaoVoltar);

		var botaoSalvar = new VButton
		{
			HorizontalAlignment = HorizontalAlignment.Right,
			VText = StringsNavegacao.Salvar,
			VerticalAlignment = VerticalAlignment.Bottom
		};
		botaoSalvar.Classes.Add("NavegacaoAzul");
		botaoSalvar.Bind(Button.CommandProperty, new Binding("ComandoSalvar"));
		botaoSalvar.Bind(IsEnabledProperty, new Binding("PodeSalvar"));
		Grid.SetRow(botaoSalvar, 1);
		grade.Children.Add(botaoSalvar);

		NameScope.SetNameScope(this, escopoNomes);
		escopoNomes.Complete( );
	}

	private static Bitmap CarregarImagem(string nomeArquivo)
	{
		// Each call opens the asset stream and decodes a fresh bitmap, so a file used twice is
		// decoded twice.
		return new Bitmap(AssetLoader.Open(new System.Uri(CaminhoAssets + nomeArquivo)));
	}

	private static TextBlock CriarTextoDistancia(HorizontalAlignment alinhamento)
	{
		// The Run is bound rather than the TextBlock, so the bound value sits inline before the
		// fixed " cm" text. With a distance of 25 the block reads "25 cm".
		var distancia = new Run( );
		distancia.Bind(Run.TextProperty, new Binding("DistanciaEntreLeds"));

		// Used twice on either side of the centred "0", so the scale reads "25 cm   0   25 cm"
		// under the bar image.
		return new TextBlock
		{
			FontSize = 32,
			FontWeight = FontWeight.SemiBold,
			Foreground = new ImmutableSolidColorBrush(0xFF5DE4FF),
			HorizontalAlignment = alinhamento,
			TextAlignment = TextAlignment.Center,
			Inlines = new InlineCollection { distancia, " ", new Run("cm") }
		};
	}

	private static LinearGradientBrush CriarGradiente(RelativePoint inicio, RelativePoint fim)
	{
		// Callers swap the start and end points to mirror two borders. Using (0,1)→(1,0) on the
		// left half and (1,0)→(0,1) on the right puts the bright stop near the middle of the
		// divider.
		var gradiente = new LinearGradientBrush { EndPoint = fim, StartPoint = inicio };
		gradiente.GradientStops.Add(new GradientStop(Color.FromUInt32(0x00FFFFFF), 0));
		gradiente.GradientStops.Add(new GradientStop(Color.FromUInt32(0xFF43B6DB), 1));
		gradiente.GradientStops.Add(new GradientStop(Color.FromUInt32(0x00FFFFFF), 2));
		return gradiente;
	}

	private static TextBlock CriarRotulo(string texto, HorizontalAlignment alinhamento)
	{
		return new TextBlock
		{
			FontSize = 32,
			FontWeight = FontWeight.SemiBold,
			Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
			HorizontalAlignment = alinhamento,
			Text = texto
		};
	}

	private static IntegerNumericTextBox CriarCampoNumerico(string caminho, HorizontalAlignment alinhamento)
	{
		// No negatives and a maximum length of 3 limit typed entries to non-negative values of at
		// most three digits.
		var campo = new IntegerNumericTextBox
		{
			HorizontalAlignment = alinhamento,
			VAcceptNegative = false,
			VBorderBrush = new ImmutableSolidColorBrush(0xFF43B6DB),
			VBorderBrushFocus = new ImmutableSolidColorBrush(0xFF9DFDFF),
			VBorderThickness = new Thickness(4),
			VBorderThicknessFocus = new Thickness(4),
			VContentFontSize = 32,
			VCornerRadius = new CornerRadius(14),
			VHeight = 67,
			VIsDescriptionVisible = false,
			VMaxLength = 3,
			VTextBoxPadding = new Thickness(0),
			VTextBoxTextAlignment = TextAlignment.Center,
			VTextFontSize = 32,
			VTextForeground = new ImmutableSolidColorBrush(0xFFFFFFFF),
			VTextForegroundFocus = new ImmutableSolidColorBrush(0xFFFFFFFF),
			VTextWatermark = StringsNavegacao.InsiraOValor,
			VWidth = 393
		};
		// Marks the field as numeric input so a platform on-screen keyboard can offer digits.
		TextInputOptions.SetContentType(campo, TextInputContentType.Number);
		// Two-way, so typing writes back to the model property named by caminho.
		campo.Bind(IntegerNumericTextBox.ValorNumericoProperty, new Binding(caminho) { Mode = BindingMode.TwoWay });
		return campo;
	}

	private static StackPanel CriarItemLegenda(string nomeImagem, string texto)
	{
		var item = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 16 };
		item.Children.Add(new Image { Height = 16, Source = CarregarImagem(nomeImagem), Width = 78 });
		item.Children.Add(new TextBlock
		{
			FontSize = 22,
			FontWeight = FontWeight.SemiBold,
			Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
			HorizontalAlignment = HorizontalAlignment.Center,
			Text = texto,
			TextAlignment = TextAlignment.Center
		});
		return item;
	}

	private DialogHost CriarPopUp(string nome, string chaveTemplate, NameScope escopoNomes)
	{
		var popUp = new DialogHost
		{
			Background = new ImmutableSolidColorBrush(0x00FFFFFF),
			Name = nome,
			ZIndex = 1
		};
		// Looks up the deferred template registered in InitializeComponent by its key.
		popUp.SetValue(DialogHost.DialogContentTemplateProperty, this.FindResource(chaveTemplate));
		Grid.SetRow(popUp, 0);
		// Spanning both rows with ZIndex 1 lets the pop-up cover the header and the body.
		Grid.SetRowSpan(popUp, 2);
		// Registers the pop-up under its Name so it can be found by name through the screen's name
		// scope.
		escopoNomes.Register(nome, popUp);
		return popUp;
	}
	
	/// <summary>
	/// Unsaved changes open the "not saved" pop-up. Otherwise back navigation depends on the
	/// controller type. For any type other than these two cases, the click does nothing.
	/// </summary>
	private void ButtonVoltar_OnClick(object o, RoutedEventArgs routedEventArgs)
	{
		// Pending changes stop navigation, and the pop-up is shown instead.
		if (ModeloApresentacao.IsSalvarEnabled)
		{
			PopUpNaoSalvo.OpenDialogCommand.Execute(null);
			return;
		}

		switch (VViewModel.VMaquinaEstadoControladorNavegacao.VIdentidadeTipoControladorNavegacao)
		{
			case Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador.IdentidadeTipoControladorNavegacao.MaquinaVeiculo:
				// Vehicle machines return to the configurations panel of their own shift stack.
				VViewModel.StackPanelTelaShift.StackPanelConfiguracoes( );
				break;
			
			case Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador.IdentidadeTipoControladorNavegacao.MaquinaLivre:
				// Free machines use the separate StackPanelTelaShiftLivre stack for the same
				// return.
				VViewModel.StackPanelTelaShiftLivre.StackPanelConfiguracoes( );
				break;
		}
	}
}
