using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes.ModuloBase;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloBase;

public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo : UserControl<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo ,IdentidadeTipoControladorNavegacao, Void>
{
	/// <summary>
	/// The "not saved" dialog of the .axaml, loaded once by InitializeComponent and shown by
	/// BuildPopUpNaoSalvo each time its pop-up opens.
	/// </summary>
	private Control dialogoNaoSalvo;

	/// <summary>
	/// Hands this screen to BuildPopUpNaoSalvo as the root object.
	/// </summary>
	private sealed class ProvedorTela(ApresentacaoConfiguracaoBarraDeLuzVeiculo tela) : IServiceProvider, Avalonia.Markup.Xaml.IRootObjectProvider
	{
		public object RootObject => tela;
		public object IntermediateRootObject => tela;
		public object GetService(Type serviceType) => serviceType == typeof(Avalonia.Markup.Xaml.IRootObjectProvider) ? this : null;
	}

	private partial class ViewBuilders
	{
		public static object BuildPopUpNaoSalvo(IServiceProvider serviceProvider)
		{
			var raiz = (Avalonia.Markup.Xaml.IRootObjectProvider)serviceProvider.GetService(typeof(Avalonia.Markup.Xaml.IRootObjectProvider));
			return ((ApresentacaoConfiguracaoBarraDeLuzVeiculo)raiz.RootObject).dialogoNaoSalvo;
		}

		public static object BuildPopUpErro(IServiceProvider serviceProvider)
		{
			// Children share one grid cell, so the order they are added sets the stacking: the
			// backdrop goes first and the card draws over it.
			var grid = new Grid
			{
				Height = 800,
				Width = 1280
			};

			// The backdrop is the same 1280×800 size as the grid, so it covers the whole area
			// behind the card.
			grid.Children.Add(new Border
			{
				Background = new ImmutableSolidColorBrush(0xFF132E41),
				Effect = Avalonia.Media.Effect.Parse("blur(30)"),
				Height = 800,
				Opacity = 0.8,
				Width = 1280
			});

			var botaoFechar = new VButton
			{
				Height = 70,
				VCornerRadius = new CornerRadius(8),
				VNormalBackground = new ImmutableSolidColorBrush(0xFF5CC4E6),
				VNormalForeground = new ImmutableSolidColorBrush(0xFF000000),
				VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB),
				VPressedForeground = new ImmutableSolidColorBrush(0xFF000000),
				VText = StringsNavegacao.Fechar,
				VTextHorizontalAlignment = HorizontalAlignment.Center,
				VTextVerticalAlignment = VerticalAlignment.Center,
				Width = 350
			};
			// The command comes from the dialog host that shows this grid, ErroPopUp. A binding by
			// element name built in code has no name scope to resolve it in.
			botaoFechar.Bind(Button.CommandProperty, new Binding("CloseDialogCommand") { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(DialogHost) } });

			grid.Children.Add(new Border
			{
				Background = new ImmutableSolidColorBrush(0xFF101010),
				CornerRadius = new CornerRadius(12),
				Height = 257,
				Width = 860,
				Child = new StackPanel
				{
					Children =
					{
						new TextBlock
						{
							FontSize = 38,
							FontWeight = FontWeight.SemiBold,
							Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
							HorizontalAlignment = HorizontalAlignment.Center,
							Margin = new Thickness(0, 24, 0, 24),
							Text = StringsNavegacao.ErroInesperado
						},
						new TextBlock
						{
							FontSize = 24,
							Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
							HorizontalAlignment = HorizontalAlignment.Center,
							Margin = new Thickness(0, 0, 0, 24),
							Text = StringsNavegacao.AsConfigNaoForamSalvas
						},
						botaoFechar
					}
				}
			});

			return grid;
		}

		public static object BuildPopUpNaoSalvoTemplate(IServiceProvider serviceProvider)
		{
			// Each use of the template gets its own NameScope, so names inside every copy built by
			// BuildPopUpNaoSalvo stay separate. BuildPopUpNaoSalvo always receives the provider
			// passed to BuildPopUpNaoSalvoTemplate, not the template's own argument.
			return new DataTemplate
			{
				Content = new Func<IServiceProvider, object>(_ =>
					new TemplateResult<Control>((Control)BuildPopUpNaoSalvo(serviceProvider), new NameScope()))
			};
		}
	}
}
