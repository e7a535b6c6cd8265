/*
 * Builds the vehicle light-bar configuration screen and the resources it uses from code. Populate
 * loads the compiled XAML into the control, unless a static override delegate has been set, in
 * which case that delegate does the loading instead. The nested ViewBuilders supply a chevron path
 * geometry and data templates built in code. Each template builds a fresh control tree every time
 * it is applied, with its own name scope. The save pop-up is a fixed 1280x800 grid: a blurred,
 * translucent overlay with a card on top, whose close button is bound to the command of the
 * enclosing DialogHost.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes.ModuloBase;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloBase;

public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo : UserControl<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo,
    IdentidadeTipoControladorNavegacao, Void>
{
    /// <summary>
    /// Static, so one value is shared by every instance; while it is non-null it replaces the
    /// default XAML loading for all of them.
    /// </summary>
    private static Action<ApresentacaoConfiguracaoBarraDeLuzVeiculo> populateDelegate;

    /// <summary>
    /// Loads ApresentacaoConfiguracaoBarraDeLuzVeiculo.axaml onto the screen through the
    /// InitializeComponent(bool) that the XAML compiler generates for it; that loader makes its own
    /// root service provider.
    /// </summary>
    private static void PopulateComponent(IServiceProvider serviceProvider, ApresentacaoConfiguracaoBarraDeLuzVeiculo tela)
    {
        tela.InitializeComponent(true);
    }

    private static void Populate(ApresentacaoConfiguracaoBarraDeLuzVeiculo tela)
    {
        // The override is checked first; only when none is set does loading fall back to the
        // compiled XAML with a new root provider.
        if (populateDelegate != null)
        {
            populateDelegate(tela);
            return;
        }

        // Passing null makes a root service provider with no parent provider.
        PopulateComponent(XamlIlRuntimeHelpers.CreateRootServiceProviderV3(null), tela);
    }

    private partial class ViewBuilders
    {
        /// <summary>
        /// A new StreamGeometry is parsed from the path string on every call, so callers do not
        /// share one instance.
        /// </summary>
        public static object BuildChevronGeometry(IServiceProvider serviceProvider)
        {
            return StreamGeometry.Parse(
                "M21.375,50C20.53125,50 19.78125,49.71875 19.21875,49.15625L1.21875,31.15625C0,30.03125 0,28.0625 1.21875,26.9375L19.21875,8.9375C20.34375,7.71875 22.3125,7.71875 23.4375,8.9375C24.65625,10.0625 24.65625,12.03125 23.4375,13.15625L7.59375,29L23.4375,44.9375C24.65625,46.0625 24.65625,48.03125 23.4375,49.15625C22.875,49.71875 22.125,50 21.375,50z M39.375,50C38.53125,50 37.78125,49.71875 37.21875,49.15625C36,48.03125 36,46.0625 37.21875,44.9375L53.0625,29L37.21875,13.15625C36,12.03125 36,10.0625 37.21875,8.9375C38.34375,7.71875 40.3125,7.71875 41.4375,8.9375L59.4375,26.9375C60.65625,28.0625 60.65625,30.03125 59.4375,31.15625L41.4375,49.15625C40.875,49.71875 40.125,50 39.375,50z");
        }

        public static object BuildPopUpSalvarTemplate(IServiceProvider serviceProvider)
        {
            var template = new DataTemplate();
            // The Func runs each time the template is applied, so every use gets its own control
            // tree. The new NameScope keeps names inside one instance from clashing with names in
            // another. The null-forgiving operator only silences the nullable warning; it does not
            // check the provider.
            template.Content = new Func<IServiceProvider?, object?>(provider =>
                new TemplateResult<Control>((Control)BuildPopUpSalvar(provider!), new NameScope()));

            return template;
        }

        public static object BuildPopUpSalvar(IServiceProvider serviceProvider)
        {
            // Overlay and card are both added with no row or column set, so they share the single
            // cell. The card is drawn above the overlay because it is added later, and its
            // explicit size keeps it centred over the full 1280x800 area.
            var grid = new Grid
            {
                Height = 800,
                Width = 1280
            };

            var overlay = new Border();
            grid.Children.Add(overlay);
            // The colour is fully opaque ARGB; the 0.8 opacity and the 30-pixel blur are what make
            // the layer translucent behind the card.
            overlay.Background = new ImmutableSolidColorBrush(0xFF132E41);
            overlay.Effect = Avalonia.Media.Effect.Parse("blur(30)");
            overlay.Height = 800;
            overlay.Opacity = 0.8;
            overlay.Width = 1280;

            // The card is 860x257, and the text and button stack fills it from the top.
            var card = new Border();
            grid.Children.Add(card);
            card.Background = new ImmutableSolidColorBrush(0xFF101010);
            card.CornerRadius = new CornerRadius(12, 12, 12, 12);
            card.Height = 257;
            card.Width = 860;

            var panel = new StackPanel();
            card.Child = panel;

            var title = new TextBlock();
            panel.Children.Add(title);
            title.FontSize = 38;
            title.FontWeight = FontWeight.SemiBold;
            title.Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF);
            title.HorizontalAlignment = HorizontalAlignment.Center;
            // 24-pixel margins above and below the title, and below the message, space out the
            // three stacked items.
            title.Margin = new Thickness(0, 24, 0, 24);
            title.Text = StringsNavegacao.Sucesso;

            var message = new TextBlock();
            panel.Children.Add(message);
            message.FontSize = 24;
            message.Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF);
            message.HorizontalAlignment = HorizontalAlignment.Center;
            message.Margin = new Thickness(0, 0, 0, 24);
            message.Text = StringsNavegacao.AsConfigsAppForamSalvas;

            // VButton takes separate normal and pressed brushes, so its pressed look is set here
            // rather than through a style.
            var closeButton = new VButton();
            panel.Children.Add(closeButton);
            // The command comes from the dialog host that shows this tree, SalvarPopUp. A binding
            // by element name built in code has no name scope to resolve it in.
            closeButton.Bind(Button.CommandProperty, new Binding
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost) },
                Path = "CloseDialogCommand"
            });
            closeButton.Height = 70;
            closeButton.VCornerRadius = new CornerRadius(8, 8, 8, 8);
            closeButton.VNormalBackground = new ImmutableSolidColorBrush(0xFF5CC4E6);
            closeButton.VNormalForeground = new ImmutableSolidColorBrush(0xFF000000);
            closeButton.VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB);
            closeButton.VPressedForeground = new ImmutableSolidColorBrush(0xFF000000);
            closeButton.VText = StringsNavegacao.Fechar;
            closeButton.VTextHorizontalAlignment = HorizontalAlignment.Center;
            closeButton.VTextVerticalAlignment = VerticalAlignment.Center;
            closeButton.Width = 350;

            return grid;
        }

        /// <summary>
        /// Follows the same pattern as the save template, so each use gets a fresh tree with its
        /// own name scope.
        /// </summary>
        public static object BuildPopUpErroTemplate(IServiceProvider serviceProvider)
        {
            var template = new DataTemplate();
            template.Content = new Func<IServiceProvider?, object?>(provider =>
                new TemplateResult<Control>((Control)BuildPopUpErro(provider!), new NameScope()));

            return template;
        }
    }
}
