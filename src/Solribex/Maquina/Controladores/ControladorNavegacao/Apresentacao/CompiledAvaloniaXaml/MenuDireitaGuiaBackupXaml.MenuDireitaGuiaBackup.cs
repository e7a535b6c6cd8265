/*
 * Builds, in code, the visual tree of the MenuDireitaGuiaBackup right-hand menu: a Viewbox that
 * scales a fixed 1280x600 Grid whose five children share its single cell and so overlap.
 * BuildMenuDireitaRoot creates each control and sets its values at template priority. It links
 * each control to the owning MenuDireitaGuiaBackup through TemplateBinding or VisualAncestor
 * bindings, so all changing state lives in that control's properties. Two local functions build
 * the images and the four realign buttons. The name scope taken from the service provider is
 * shared: the names registered in it are what the open-button visibility binding looks up.
 */
using System;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media.Imaging;
using Avalonia.Media.Immutable;
using Avalonia.Platform;
using Avalonia.Styling;

using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;

namespace CompiledAvaloniaXaml;

public partial class MenuDireitaGuiaBackupXaml
{
    private partial class MenuDireitaGuiaBackupBuilder
    {
        /// <summary>
        /// Returns the Viewbox root. The provider supplies three things: the name scope, the base
        /// URI for relative asset paths, and the context in which the StaticResource lookups near
        /// the end are resolved.
        /// </summary>
        public static object BuildMenuDireitaRoot(IServiceProvider serviceProvider)
        {
            // Template priority outranks ordinary style setters but yields to local values and
            // animations. A plain style on these controls cannot override the values set here, but
            // code that sets them directly can.
            var prioridade = BindingPriority.Template;
            // May be null; in that case the Register calls below are skipped and none of the named
            // controls can be found by name.
            var nomes = serviceProvider.GetService(typeof(INameScope)) as INameScope;
            // Relative asset paths in CriarImagem resolve against this URI. It stays null when the
            // provider has no IUriContext.
            var baseUri = (serviceProvider.GetService(typeof(IUriContext)) as IUriContext)?.BaseUri;

            // Creates a fresh 45x50 Image on each call and decodes the asset into a new Bitmap
            // while the tree is built. The images never share a bitmap, so the realign bar and its
            // close button each decode their own file.
            Image CriarImagem(string caminho)
            {
                var imagem = new Image();
                imagem.SetValue(Layoutable.HeightProperty, 50d, prioridade);
                imagem.SetValue(Layoutable.MarginProperty, new Thickness(0), prioridade);
                imagem.SetValue(Image.SourceProperty, new Bitmap(AssetLoader.Open(new Uri(caminho, UriKind.Relative), baseUri)), prioridade);
                imagem.SetValue(Layoutable.WidthProperty, 45d, prioridade);
                return imagem;
            }

            // Builds one 120x120 rounded realign button. Its Command is template-bound to the
            // given command property of the owning MenuDireitaGuiaBackup, so the command object
            // comes from whoever sets that property, and the button has nothing to run while it is
            // null.
            Button CriarBotaoRealinhar(AvaloniaProperty comando, string caminhoImagem)
            {
                var botao = new Button();
                botao.SetValue(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xB2040404), prioridade);
                botao.SetValue(TemplatedControl.BorderBrushProperty, new ImmutableSolidColorBrush(0xFF5DE4FF), prioridade);
                botao.SetValue(TemplatedControl.BorderThicknessProperty, new Thickness(2), prioridade);
                botao.Bind(Button.CommandProperty, new TemplateBinding(comando));
                botao.SetValue(TemplatedControl.CornerRadiusProperty, new CornerRadius(16), prioridade);
                botao.SetValue(Layoutable.HeightProperty, 120d, prioridade);
                botao.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, prioridade);
                botao.SetValue(Layoutable.MarginProperty, new Thickness(0), prioridade);
                botao.SetValue(TemplatedControl.PaddingProperty, new Thickness(0), prioridade);
                botao.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch, prioridade);
                botao.SetValue(Layoutable.WidthProperty, 120d, prioridade);
                botao.Content = CriarImagem(caminhoImagem);
                return botao;
            }

            // The Viewbox scales the fixed 1280x600 design uniformly to the space the host gives
            // it. Every size set below is therefore in design units, not screen pixels.
            var raiz = new Viewbox();
            // No row or column definitions are added, so each child sits in the same cell and is
            // placed only by its own alignment and margin. Later children draw above earlier ones
            // unless ZIndex says otherwise.
            var grade = new Grid();
            raiz.Child = grade;
            grade.SetValue(Layoutable.HeightProperty, 600d, prioridade);
            grade.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, prioridade);
            grade.SetValue(Layoutable.WidthProperty, 1280d, prioridade);

            var botaoMenuDireito = new VButton();
            grade.Children.Add(botaoMenuDireito);
            // TemplateBinding resolves against the control's templated parent, so this command is
            // whatever ComandoAbrirMenuDireito holds on the owning MenuDireitaGuiaBackup.
            botaoMenuDireito.Bind(Button.CommandProperty, new TemplateBinding(MenuDireitaGuiaBackup.ComandoAbrirMenuDireitoProperty));
            botaoMenuDireito.SetValue(Layoutable.HeightProperty, 120d, prioridade);
            botaoMenuDireito.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right, prioridade);
            botaoMenuDireito.SetValue(Layoutable.MarginProperty, new Thickness(0, 0, 10, 0), prioridade);
            botaoMenuDireito.SetValue(VButton.VBorderThicknessProperty, new Thickness(3), prioridade);
            botaoMenuDireito.SetValue(VButton.VCornerRadiusProperty, new CornerRadius(16), prioridade);
            botaoMenuDireito.SetValue(VButton.VIconNormalForegroundProperty, new ImmutableSolidColorBrush(0xFF43B6DB), prioridade);
            botaoMenuDireito.VIconOneHeight = 73d;
            botaoMenuDireito.SetValue(VButton.VIconOneHorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            botaoMenuDireito.SetValue(VButton.VIconOneVerticalAlignmentProperty, VerticalAlignment.Center, prioridade);
            botaoMenuDireito.VIconOneWidth = 75d;
            botaoMenuDireito.SetValue(VButton.VIconPressedForegroundProperty, new ImmutableSolidColorBrush(0xFF101010), prioridade);
            botaoMenuDireito.SetValue(VButton.VNormalBackgroundProperty, new ImmutableSolidColorBrush(0xFF101010), prioridade);
            botaoMenuDireito.SetValue(VButton.VNormalBorderBrushProperty, new ImmutableSolidColorBrush(0xFF43B6DB), prioridade);
            botaoMenuDireito.SetValue(VButton.VNormalForegroundProperty, new ImmutableSolidColorBrush(0xFF43B6DB), prioridade);
            // Normal and pressed states use the same icon resource. GetResourceObservable looks
            // the key up through the button's resource chain and pushes a new value if the
            // resource changes or only becomes reachable after the button joins the tree.
            botaoMenuDireito.Bind(VButton.VNormalIconOneProperty, botaoMenuDireito.GetResourceObservable("IconDireitoMenuDireito"), prioridade);
            botaoMenuDireito.SetValue(VButton.VPressedBackgroundProperty, new ImmutableSolidColorBrush(0xFF43B6DB), prioridade);
            botaoMenuDireito.SetValue(VButton.VPressedBorderBrushProperty, new ImmutableSolidColorBrush(0xFF43B6DB), prioridade);
            botaoMenuDireito.SetValue(VButton.VPressedForegroundProperty, new ImmutableSolidColorBrush(0xFF101010), prioridade);
            botaoMenuDireito.Bind(VButton.VPressedIconOneProperty, botaoMenuDireito.GetResourceObservable("IconDireitoMenuDireito"), prioridade);
            botaoMenuDireito.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, prioridade);
            botaoMenuDireito.SetValue(Layoutable.WidthProperty, 120d, prioridade);
            botaoMenuDireito.Name = "BotaoMenuDireito";
            nomes?.Register("BotaoMenuDireito", botaoMenuDireito);

            // The button is visible only while all three negated inputs are true: the menu is
            // closed and neither PopupGerenciarAb nor PopupBufferBordadura is open. Example: menu
            // closed and both dialogs closed gives true, true, true, so the button shows. Opening
            // PopupBufferBordadura makes the third input false and hides the button, which returns
            // when that dialog closes. The other dialog hosts do not affect it.
            var visibilidadeBotaoMenuDireito = new MultiBinding { Converter = BoolConverters.And };
            visibilidadeBotaoMenuDireito.Bindings.Add(new CompiledBindingExtension
            {
                Path = new CompiledBindingPathBuilder()
                    .Not()
                    .VisualAncestor(typeof(MenuDireitaGuiaBackup), 0)
                    .Property(MenuDireitaGuiaBackup.MenuDireitaVisibleProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                    .Build()
            });
            // Reads IsOpen of the DialogHost registered further down under the name
            // PopupGerenciarAb. This string must match that registration, or this input cannot
            // find the dialog.
            visibilidadeBotaoMenuDireito.Bindings.Add(new CompiledBindingExtension
            {
                Path = new CompiledBindingPathBuilder()
                    .Not()
                    .VisualAncestor(typeof(MenuDireitaGuiaBackup), 0)
                    .ElementName(nomes, "PopupGerenciarAb")
                    .Property(DialogHost.IsOpenProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                    .Build()
            });
            // Same lookup for PopupBufferBordadura, which is also registered further down.
            visibilidadeBotaoMenuDireito.Bindings.Add(new CompiledBindingExtension
            {
                Path = new CompiledBindingPathBuilder()
                    .Not()
                    .VisualAncestor(typeof(MenuDireitaGuiaBackup), 0)
                    .ElementName(nomes, "PopupBufferBordadura")
                    .Property(DialogHost.IsOpenProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                    .Build()
            });
            botaoMenuDireito.Bind(Visual.IsVisibleProperty, visibilidadeBotaoMenuDireito);

            // The menu panel sits flush right, so only its left corners are rounded. It is shown
            // only while MenuDireitaVisible is true.
            var menuDireita = new Border();
            grade.Children.Add(menuDireita);
            menuDireita.SetValue(Border.BackgroundProperty, new ImmutableSolidColorBrush(0xE5101010), prioridade);
            menuDireita.SetValue(Border.CornerRadiusProperty, new CornerRadius(32, 0, 0, 32), prioridade);
            menuDireita.SetValue(Layoutable.HeightProperty, 585d, prioridade);
            menuDireita.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right, prioridade);
            menuDireita.Bind(Visual.IsVisibleProperty, new TemplateBinding(MenuDireitaGuiaBackup.MenuDireitaVisibleProperty));
            menuDireita.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, prioridade);
            // Width follows the owner's column count through ColumnsToWidthConverter, so changing
            // ColunasMenuDireito resizes the panel. Its height stays fixed at 585 of the grid's
            // 600 units.
            menuDireita.Bind(Layoutable.WidthProperty, new TemplateBinding(MenuDireitaGuiaBackup.ColunasMenuDireitoProperty)
            {
                Converter = ConvertersGuia.ColumnsToWidthConverter
            });
            menuDireita.Name = "MenuDireita";
            nomes?.Register("MenuDireita", menuDireita);

            var gradeMenuDireita = new Grid();
            menuDireita.Child = gradeMenuDireita;

            // Lists the owner's BotoesShownMenuDireita. Assigning a new collection, or changing
            // one that raises collection-change notifications, updates the buttons shown.
            var botoesMenuDireita = new ItemsControl();
            gradeMenuDireita.Children.Add(botoesMenuDireita);
            botoesMenuDireita.SetValue(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0x00FFFFFF), prioridade);
            botoesMenuDireita.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            botoesMenuDireita.Bind(ItemsControl.ItemsSourceProperty, new TemplateBinding(MenuDireitaGuiaBackup.BotoesShownMenuDireitaProperty));
            botoesMenuDireita.SetValue(Layoutable.MarginProperty, new Thickness(37, 0, 37, 0), prioridade);
            botoesMenuDireita.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, prioridade);
            // The panel is created by BuildBotoesItemsPanel for each ItemsControl instance, so each
            // instance gets its own panel.
            botoesMenuDireita.SetValue(ItemsControl.ItemsPanelProperty, new FuncTemplate<Panel>(() => (Panel)BuildBotoesItemsPanel(serviceProvider)), prioridade);
            // Gives every ContentPresenter child of this ItemsControl a 24-unit margin on each
            // side, so two adjacent item presenters end up 48 units apart.
            botoesMenuDireita.Styles.Add(new Style(s => s.OfType<ItemsControl>().Child().OfType<ContentPresenter>())
            {
                Setters = { new Setter(Layoutable.MarginProperty, new Thickness(24)) }
            });
            // Applies to BotaoBarraInfo3D items. BuildButton ignores the item and scope arguments
            // and builds the same control each time; that control then gets its item through its
            // DataContext.
            botoesMenuDireita.SetValue(ItemsControl.ItemTemplateProperty, new FuncDataTemplate<BotaoBarraInfo3D>((item, escopo) => (Control)BuildButton(serviceProvider)), prioridade);

            // The distance read-out is pinned to the bottom of the menu panel, 25 units up. It is
            // added after the list in the same grid cell, so it draws above it.
            var distanciaLinha = new StackPanel();
            gradeMenuDireita.Children.Add(distanciaLinha);
            distanciaLinha.Bind(Visual.IsVisibleProperty, new CompiledBindingExtension(new CompiledBindingPathBuilder()
                .VisualAncestor(typeof(MenuDireitaGuiaBackup), 0)
                .Property(MenuDireitaGuiaBackup.ShowDistanceToLineProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                .Build()));
            distanciaLinha.SetValue(Layoutable.MarginProperty, new Thickness(0, 0, 0, 25), prioridade);
            distanciaLinha.SetValue(StackPanel.SpacingProperty, 10d, prioridade);
            distanciaLinha.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Bottom, prioridade);

            var textoDistancia = new TextBlock();
            distanciaLinha.Children.Add(textoDistancia);
            textoDistancia.SetValue(TextBlock.FontSizeProperty, 32d, prioridade);
            textoDistancia.SetValue(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(0xFFFFFFFF), prioridade);
            textoDistancia.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            // Walks from the owner to ModeloControladorVeiculo, then its ModeloControladorDados,
            // then DistanciaLinha. The last two steps use INotifyPropertyChanged accessors, so
            // replacing the data object or changing the distance refreshes the text.
            textoDistancia.Bind(TextBlock.TextProperty, new CompiledBindingExtension(new CompiledBindingPathBuilder()
                .VisualAncestor(typeof(MenuDireitaGuiaBackup), 0)
                .Property(MenuDireitaGuiaBackup.ModeloControladorVeiculoProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                .Property(XamlIlHelpers.ModeloControladorDadosPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                .Property(XamlIlHelpers.DistanciaLinhaPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                .Build())
            {
                // F1 keeps one decimal: a distance of 3.46 shows as "3.5 m", using the decimal
                // separator of the formatting culture.
                StringFormat = "{0:F1} m"
            });

            var textoDistanciaReferencia = new TextBlock();
            distanciaLinha.Children.Add(textoDistanciaReferencia);
            textoDistanciaReferencia.SetValue(TextBlock.FontSizeProperty, 32d, prioridade);
            textoDistanciaReferencia.SetValue(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(0xFFFFFFFF), prioridade);
            textoDistanciaReferencia.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            // Fixed reference text, not bound to any value.
            textoDistanciaReferencia.SetValue(TextBlock.TextProperty, "(10 m)", prioridade);

            // A transparent circular tap area in the middle of the view: a transparent fill and
            // border with CornerRadius 100 on a 200x200 button make it a circle. The 60-unit
            // bottom margin lifts its centre from 300 to 270, 30 units above the grid's middle. It
            // has no visibility binding.
            var botaoAbrirRealinhar = new VButton();
            grade.Children.Add(botaoAbrirRealinhar);
            botaoAbrirRealinhar.Bind(Button.CommandProperty, new TemplateBinding(MenuDireitaGuiaBackup.ComandoAbrirRealinharProperty));
            botaoAbrirRealinhar.SetValue(TemplatedControl.ForegroundProperty, new ImmutableSolidColorBrush(0x00FFFFFF), prioridade);
            botaoAbrirRealinhar.SetValue(Layoutable.HeightProperty, 200d, prioridade);
            botaoAbrirRealinhar.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            botaoAbrirRealinhar.SetValue(Layoutable.MarginProperty, new Thickness(0, 0, 0, 60), prioridade);
            botaoAbrirRealinhar.SetValue(VButton.VCornerRadiusProperty, new CornerRadius(100), prioridade);
            botaoAbrirRealinhar.SetValue(VButton.VNormalBackgroundProperty, new ImmutableSolidColorBrush(0x00FFFFFF), prioridade);
            botaoAbrirRealinhar.SetValue(VButton.VNormalBorderBrushProperty, new ImmutableSolidColorBrush(0x00FFFFFF), prioridade);
            botaoAbrirRealinhar.SetValue(VButton.VPressedBackgroundProperty, new ImmutableSolidColorBrush(0x00FFFFFF), prioridade);
            botaoAbrirRealinhar.SetValue(VButton.VPressedBorderBrushProperty, new ImmutableSolidColorBrush(0x00FFFFFF), prioridade);
            botaoAbrirRealinhar.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, prioridade);
            botaoAbrirRealinhar.SetValue(Layoutable.WidthProperty, 200d, prioridade);

            // The realign bar runs along the bottom and draws above the earlier children through
            // ZIndex 1. Its transparent but non-null background makes its whole area hit-testable,
            // so while it is visible, taps inside it do not reach controls beneath.
            var menuRealinhar = new Grid();
            grade.Children.Add(menuRealinhar);
            menuRealinhar.SetValue(Panel.BackgroundProperty, new ImmutableSolidColorBrush(0x00FFFFFF), prioridade);
            menuRealinhar.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            menuRealinhar.Bind(Visual.IsVisibleProperty, new TemplateBinding(MenuDireitaGuiaBackup.MenuRealinharVisibleProperty));
            menuRealinhar.SetValue(Layoutable.MarginProperty, new Thickness(10), prioridade);
            menuRealinhar.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Bottom, prioridade);
            menuRealinhar.SetValue(Visual.ZIndexProperty, 1, prioridade);

            // A row of four 120-unit buttons with 12-unit gaps is 4 x 120 + 3 x 12 = 516 units
            // wide, and that sets the width of the centred bar.
            var botoesRealinhar = new StackPanel();
            menuRealinhar.Children.Add(botoesRealinhar);
            botoesRealinhar.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            botoesRealinhar.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal, prioridade);
            botoesRealinhar.SetValue(StackPanel.SpacingProperty, 12d, prioridade);
            // The order of these calls is the on-screen order from left to right: left, centre,
            // right, zero.
            botoesRealinhar.Children.Add(CriarBotaoRealinhar(MenuDireitaGuiaBackup.ComandoRealinharEsquerdaProperty, "/../Assets/seta_esquerda.png"));
            botoesRealinhar.Children.Add(CriarBotaoRealinhar(MenuDireitaGuiaBackup.ComandoRealinharCentroProperty, "/../Assets/realinhar.png"));
            botoesRealinhar.Children.Add(CriarBotaoRealinhar(MenuDireitaGuiaBackup.ComandoRealinharDireitaProperty, "/../Assets/seta_direita.png"));
            botoesRealinhar.Children.Add(CriarBotaoRealinhar(MenuDireitaGuiaBackup.ComandoRealinharZeroProperty, "/../Assets/seta_ponto_zero.png"));

            // The -90 right margin pushes the close button outside the bar. The bar is 516 wide,
            // so the right-aligned 70-unit button ends at 516 + 90 = 606 and starts at 536,
            // leaving a 20-unit gap after the last realign button. Vertically it is centred on the
            // 120-unit row.
            var botaoFecharRealinhar = new Button();
            menuRealinhar.Children.Add(botaoFecharRealinhar);
            botaoFecharRealinhar.SetValue(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xFF5DE4FF), prioridade);
            botaoFecharRealinhar.SetValue(TemplatedControl.BorderBrushProperty, new ImmutableSolidColorBrush(0xFF5DE4FF), prioridade);
            botaoFecharRealinhar.SetValue(TemplatedControl.BorderThicknessProperty, new Thickness(2), prioridade);
            botaoFecharRealinhar.Bind(Button.CommandProperty, new TemplateBinding(MenuDireitaGuiaBackup.ComandoFecharRealinharProperty));
            botaoFecharRealinhar.SetValue(TemplatedControl.CornerRadiusProperty, new CornerRadius(100), prioridade);
            botaoFecharRealinhar.SetValue(Layoutable.HeightProperty, 70d, prioridade);
            botaoFecharRealinhar.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right, prioridade);
            botaoFecharRealinhar.SetValue(Layoutable.MarginProperty, new Thickness(0, 0, -90, 0), prioridade);
            botaoFecharRealinhar.SetValue(TemplatedControl.PaddingProperty, new Thickness(0), prioridade);
            botaoFecharRealinhar.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, prioridade);
            botaoFecharRealinhar.SetValue(Layoutable.WidthProperty, 70d, prioridade);
            botaoFecharRealinhar.Content = CriarImagem("/../Assets/fechar.png");

            // The ZIndex of 1 on the hosts orders them only among their siblings in this grid. In
            // the outer grid this container keeps ZIndex 0, so the realign bar, with ZIndex 1,
            // draws above it.
            var gradePopups = new Grid();
            grade.Children.Add(gradePopups);
            gradePopups.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);

            var popupSetaBandeira = new DialogHost();
            gradePopups.Children.Add(popupSetaBandeira);
            popupSetaBandeira.SetValue(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0x00FFFFFF), prioridade);
            // The content template is looked up once from resources through the provider during
            // the build, not as a dynamic resource, so later changes to that resource do not reach
            // this host.
            popupSetaBandeira.SetValue(DialogHost.DialogContentTemplateProperty, new StaticResourceExtension("PopupSetaBandeira").ProvideValue(serviceProvider), prioridade);
            popupSetaBandeira.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            popupSetaBandeira.Identifier = "PopupSetaBandeira";
            // Top-aligned with a transparent background, while the other hosts are vertically
            // centred.
            popupSetaBandeira.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Top, prioridade);
            popupSetaBandeira.SetValue(Visual.ZIndexProperty, 1, prioridade);

            // Neither this host nor ApagarLinhaPopup gets a content template or a registered name
            // here.
            var popupConfirmacao = new DialogHost();
            gradePopups.Children.Add(popupConfirmacao);
            popupConfirmacao.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            popupConfirmacao.Identifier = "PopupConfirmacao";
            popupConfirmacao.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, prioridade);
            popupConfirmacao.SetValue(Visual.ZIndexProperty, 1, prioridade);

            var popupGerenciarAb = new DialogHost();
            gradePopups.Children.Add(popupGerenciarAb);
            popupGerenciarAb.SetValue(DialogHost.DialogContentTemplateProperty, new StaticResourceExtension("PopupGerenciarAbTemplate").ProvideValue(serviceProvider), prioridade);
            popupGerenciarAb.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            popupGerenciarAb.Identifier = "PopupGerenciarAb";
            popupGerenciarAb.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, prioridade);
            popupGerenciarAb.SetValue(Visual.ZIndexProperty, 1, prioridade);
            popupGerenciarAb.Name = "PopupGerenciarAb";
            // The name must stay exactly as it is, because the right-menu button's visibility
            // MultiBinding finds this host by it.
            nomes?.Register("PopupGerenciarAb", popupGerenciarAb);

            var popupBufferBordadura = new DialogHost();
            gradePopups.Children.Add(popupBufferBordadura);
            popupBufferBordadura.SetValue(DialogHost.DialogContentTemplateProperty, new StaticResourceExtension("PopupBufferBordaduraTemplate").ProvideValue(serviceProvider), prioridade);
            popupBufferBordadura.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            popupBufferBordadura.Identifier = "PopupBufferBordadura";
            popupBufferBordadura.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, prioridade);
            popupBufferBordadura.SetValue(Visual.ZIndexProperty, 1, prioridade);
            popupBufferBordadura.Name = "PopupBufferBordadura";
            nomes?.Register("PopupBufferBordadura", popupBufferBordadura);

            var apagarLinhaPopup = new DialogHost();
            gradePopups.Children.Add(apagarLinhaPopup);
            apagarLinhaPopup.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, prioridade);
            apagarLinhaPopup.Identifier = "ApagarLinhaPopup";
            apagarLinhaPopup.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, prioridade);
            apagarLinhaPopup.SetValue(Visual.ZIndexProperty, 1, prioridade);

            return raiz;
        }
    }
}
