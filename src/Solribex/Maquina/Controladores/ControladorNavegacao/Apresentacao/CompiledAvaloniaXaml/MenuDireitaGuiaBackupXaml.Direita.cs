#nullable disable

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Data.Core;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;
using Solribex.Maquina.Geral.ModeloVeiculo.Apresentacao;

namespace CompiledAvaloniaXaml
{
    /// <summary>
    /// The right menu's share of the pieces that join its trees: the builders the right-guide
    /// styles and templates call, the style that templates MenuDireitaGuiaBackup, and the right
    /// menu's generated helpers.
    /// </summary>
    public partial class MenuDireitaGuiaBackupXaml
    {
        /// <summary>
        /// Adds to x the style that gives MenuDireitaGuiaBackup its template
        /// (MenuDireitaGuiaBackupBuilder.BuildMenuDireitaRoot) and, in that style's own resources, the pop-up
        /// templates that tree looks up: PopupGerenciarAbTemplate (saved lines,
        /// MenuDireitaGuiaBackupBuilder.BuildPopupGerenciarAb), PopupBufferBordaduraTemplate (border pass,
        /// MenuDireitaGuiaBackupBuilder.BuildPopupBufferBordadura) and PopupSetaBandeira (the left menu's). The template's
        /// static lookups start at this style, so these win over MenuDireitaGuia's pop-ups under
        /// the same keys in x.Resources; the icons and BoolGroupButtonConverter come from
        /// x.Resources, so PopulateRightGuideStyles must have filled the same x.
        /// </summary>
        public static void PopulateRightGuideBackupStyles(IServiceProvider serviceProvider, Styles x)
        {
            var ct = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { RightGuideNamespaces.Singleton }, BaseUriDireita);
            ct.RootObject = x;
            ct.IntermediateRoot = x;
            ct.PushParent(x);
            var style = new Style(s => s.OfType<MenuDireitaGuiaBackup>());
            ct.PushParent(style);
            var resources = (ResourceDictionary)style.Resources;
            resources.AddDeferred("PopupGerenciarAbTemplate", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(
                s => MenuDireitaGuiaBuilder.DialogTemplate(MenuDireitaGuiaBackupBuilder.BuildPopupGerenciarAb, s), ct));
            resources.AddDeferred("PopupBufferBordaduraTemplate", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(
                s => MenuDireitaGuiaBuilder.DialogTemplate(MenuDireitaGuiaBackupBuilder.BuildPopupBufferBordadura, s), ct));
            // The flag pop-up is the left menu's (MenuEsquerdaGuiaBuilder.BuildPopupSetaBandeiraTemplate): no tree of its own.
            resources.AddDeferred("PopupSetaBandeira", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(
                s => MenuEsquerdaGuiaBuilder.BuildPopupSetaBandeiraTemplate(s), ct));
            // BuildMenuDireitaRoot reads the base URI of its images from its provider, so it is
            // given a context of this file around the template's own provider.
            style.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
            {
                Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(
                    s => MenuDireitaGuiaBackupBuilder.BuildMenuDireitaRoot(CreateContext(s)), ct)
            }));
            ct.PopParent();
            x.Add(style);
            ct.PopParent();
        }

        private partial class MenuDireitaGuiaBuilder
        {
            /// <summary>Blank placeholder icons: IconDireitoMenuDireito, IconCheck, the four realign icons and CurvaLivreIcon.</summary>
            public static object BuildIconDireitoMenuDireito(IServiceProvider serviceProvider) => new StreamGeometry();
            public static object BuildIconCheck(IServiceProvider serviceProvider) => new StreamGeometry();
            public static object BuildRealinharEsquerda(IServiceProvider serviceProvider) => new StreamGeometry();
            public static object BuildRealinharCentro(IServiceProvider serviceProvider) => new StreamGeometry();
            public static object BuildRealinharPontoZero(IServiceProvider serviceProvider) => new StreamGeometry();
            public static object BuildRealinharDireita(IServiceProvider serviceProvider) => new StreamGeometry();
            public static object BuildCurvaLivreIcon(IServiceProvider serviceProvider) => new StreamGeometry();

            /// <summary>The BoolGroupButtonConverter resource.</summary>
            public static object BuildBoolGroupButtonConverter(IServiceProvider serviceProvider) => new BoolGroupButtonConverter();

            /// <summary>PopupGerenciarAbTemplate: the saved-lines pop-up.</summary>
            public static object BuildPopupGerenciarAbTemplate(IServiceProvider serviceProvider) => DialogTemplate(BuildPopupGerenciarAb, serviceProvider);

            /// <summary>PopupBufferBordaduraTemplate: the border-pass pop-up.</summary>
            public static object BuildPopupBufferBordaduraTemplate(IServiceProvider serviceProvider) => DialogTemplate(BuildPopupBufferBordadura, serviceProvider);

            /// <summary>
            /// A pop-up template for a DialogHost: each build runs the builder with a fresh name
            /// scope and the resources seen from where the template was made (as XAML's
            /// DataTemplate does).
            /// </summary>
            public static DataTemplate DialogTemplate(Func<IServiceProvider, object> builder, IServiceProvider serviceProvider) =>
                new DataTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(builder, serviceProvider) };

            /// <summary>
            /// Items panel of the action panel: the UniformGrid of MenuDireitaGuia.axaml, whose
            /// columns and rows follow ColunasMenuDireito and RowsMenuDireito.
            /// </summary>
            public static object BuildBotoesItemsPanel(IServiceProvider serviceProvider)
            {
                var grade = new UniformGrid
                {
                    Background = new SolidColorBrush(0x00FFFFFF),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center
                };
                grade.Bind(UniformGrid.ColumnsProperty, DoMenu(typeof(MenuDireitaGuia), MenuDireitaGuia.ColunasMenuDireitoProperty));
                grade.Bind(UniformGrid.RowsProperty, DoMenu(typeof(MenuDireitaGuia), MenuDireitaGuia.RowsMenuDireitoProperty));
                return grade;
            }

            /// <summary>A binding to a property of the nearest ancestor of the menu type given.</summary>
            public static CompiledBindingExtension DoMenu(Type menu, AvaloniaProperty property) =>
                new CompiledBindingExtension(new CompiledBindingPathBuilder()
                    .VisualAncestor(menu, 0)
                    .Property(property, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                    .Build());

            /// <summary>Items panel of the saved-lines list.</summary>
            public static object BuildLinhasItemsPanel(IServiceProvider serviceProvider) => new StackPanel();

            /// <summary>
            /// One saved line: its name, in a Border of class LinhaItemBorder and a TextBlock of
            /// class TextItemBorder (the classes the list's selected-state styles look for).
            /// </summary>
            public static object BuildLinhaItemTemplate(IServiceProvider serviceProvider)
            {
                var nome = new TextBlock
                {
                    Classes = { "TextItemBorder" },
                    FontSize = 28,
                    Margin = new Thickness(16, 8, 16, 8),
                    VerticalAlignment = VerticalAlignment.Center
                };
                nome.Bind(TextBlock.TextProperty, new ReflectionBinding(nameof(ShapeCurva.Nome)));
                return new Border
                {
                    Classes = { "LinhaItemBorder" },
                    CornerRadius = new CornerRadius(8),
                    Child = nome
                };
            }

            /// <summary>
            /// Checks a border-pass button when BufferSelecionado equals the button's side (the
            /// converter parameter "-1", "0" or "1") and, when the button is checked, writes that
            /// side back; unchecking writes nothing, the group's other button sets the new side.
            /// </summary>
            public sealed class BoolGroupButtonConverter : IValueConverter
            {
                public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
                    Lado(value) is int atual && Lado(parameter) is int lado && atual == lado;

                public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
                    value is true && Lado(parameter) is int lado ? lado : BindingOperations.DoNothing;

                private static int? Lado(object valor) =>
                    int.TryParse(global::System.Convert.ToString(valor, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out var lado)
                        ? lado
                        : null;
            }
        }

        private partial class MenuDireitaGuiaBackupBuilder
        {
            /// <summary>
            /// Items panel of MenuDireitaGuiaBackup's action panel: a UniformGrid whose columns
            /// follow ColunasMenuDireito (0 lets the grid choose).
            /// </summary>
            public static object BuildBotoesItemsPanel(IServiceProvider serviceProvider)
            {
                var grade = new UniformGrid
                {
                    Background = new SolidColorBrush(0x00FFFFFF),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center
                };
                grade.Bind(UniformGrid.ColumnsProperty, MenuDireitaGuiaBuilder.DoMenu(typeof(MenuDireitaGuiaBackup), MenuDireitaGuiaBackup.ColunasMenuDireitoProperty));
                return grade;
            }
        }

        /// <summary>
        /// The property infos the right menu's compiled binding paths step through: each reads
        /// (and, where the path writes back, sets) the named CLR property of the object reached
        /// so far. Made once and kept.
        /// </summary>
        private static partial class XamlIlHelpers
        {
            private static IPropertyInfo _controladorNavegacao, _boxLinhasGuardadas, _curvaSelecionada, _bindings, _dados, _gravandoLinha, _curvaLivreAutomatica, _distanciaLinha, _setaDirecao, _setaVisivel, _setaDistancia, _setaAngulo;
            private static IPropertyInfo _comando, _habilitado, _visivel, _tamanhoFonte, _alturaIcone, _margemIcone, _larguraIcone, _icone, _texto, _margemTexto;

            private static IPropertyInfo PropriedadeDireita<T>(string nome, Func<T, object> ler, Action<T, object> escrever, Type tipo) =>
                new ClrPropertyInfo(nome, o => ler((T)o), (o, v) => escrever((T)o, v), tipo);

            // ModeloControlador and what hangs from it.
            public static IPropertyInfo ControladorNavegacaoPropertyInfo() => _controladorNavegacao ??= PropriedadeDireita<ModeloControlador>(nameof(ModeloControlador.ControladorNavegacao),
                o => o.ControladorNavegacao, (o, v) => o.ControladorNavegacao = (ModeloControladorNavegacao)v, typeof(ModeloControladorNavegacao));
            public static IPropertyInfo BoxLinhasGuardadasPropertyInfo() => _boxLinhasGuardadas ??= PropriedadeDireita<ModeloControladorNavegacao>(nameof(ModeloControladorNavegacao.BoxLinhasGuardadas),
                o => o.BoxLinhasGuardadas, (o, v) => o.BoxLinhasGuardadas = (ObservableCollection<ShapeCurva>)v, typeof(ObservableCollection<ShapeCurva>));
            public static IPropertyInfo CurvaSelecionadaPropertyInfo() => _curvaSelecionada ??= PropriedadeDireita<ModeloControlador>(nameof(ModeloControlador.CurvaSelecionada),
                o => o.CurvaSelecionada, (o, v) => o.CurvaSelecionada = (ShapeCurva)v, typeof(ShapeCurva));
            public static IPropertyInfo ModeloControladorDadosPropertyInfo() => _dados ??= PropriedadeDireita<ModeloControlador>(nameof(ModeloControlador.Dados),
                o => o.Dados, (o, v) => o.Dados = (DadosControladorNavegacao)v, typeof(DadosControladorNavegacao));
            public static IPropertyInfo GravandoLinhaPropertyInfo() => _gravandoLinha ??= PropriedadeDireita<DadosControladorNavegacao>(nameof(DadosControladorNavegacao.GravandoLinha),
                o => o.GravandoLinha, (o, v) => o.GravandoLinha = (bool)v, typeof(bool));
            public static IPropertyInfo CurvaLivreAutomaticaPropertyInfo() => _curvaLivreAutomatica ??= PropriedadeDireita<DadosControladorNavegacao>(nameof(DadosControladorNavegacao.CurvaLivreAutomatica),
                o => o.CurvaLivreAutomatica, (o, v) => o.CurvaLivreAutomatica = (bool)v, typeof(bool));
            public static IPropertyInfo DistanciaLinhaPropertyInfo() => _distanciaLinha ??= PropriedadeDireita<DadosControladorNavegacao>(nameof(DadosControladorNavegacao.DistanciaLinha),
                o => o.DistanciaLinha, (o, v) => o.DistanciaLinha = (float)v, typeof(float));
            public static IPropertyInfo SetaDirecaoPropertyInfo() => _setaDirecao ??= PropriedadeDireita<ModeloControlador>(nameof(ModeloControlador.SetaDirecao),
                o => o.SetaDirecao, (o, v) => o.SetaDirecao = (ModeloSetaDirecao)v, typeof(ModeloSetaDirecao));
            public static IPropertyInfo SetaDirecaoVisivelPropertyInfo() => _setaVisivel ??= PropriedadeDireita<ModeloSetaDirecao>(nameof(ModeloSetaDirecao.Visivel),
                o => o.Visivel, (o, v) => o.Visivel = (bool)v, typeof(bool));
            public static IPropertyInfo SetaDirecaoDistanciaPropertyInfo() => _setaDistancia ??= PropriedadeDireita<ModeloSetaDirecao>(nameof(ModeloSetaDirecao.Distancia),
                o => o.Distancia, (o, v) => o.Distancia = (float)v, typeof(float));
            public static IPropertyInfo SetaDirecaoAnguloPropertyInfo() => _setaAngulo ??= PropriedadeDireita<ModeloSetaDirecao>(nameof(ModeloSetaDirecao.Angulo),
                o => o.Angulo, (o, v) => o.Angulo = (double)v, typeof(double));

            /// <summary>The target of a binding inside a MultiBinding: its Bindings list.</summary>
            public static IPropertyInfo MultiBindingBindingsPropertyInfo() => _bindings ??= new ClrPropertyInfo(nameof(MultiBinding.Bindings),
                o => ((MultiBinding)o).Bindings, null, typeof(IList<BindingBase>));

            // A menu button's BotaoBarraInfo3D (BuildButton of the right menu, BuildGuideButton of the left).
            public static IPropertyInfo GuideCommandProperty() => _comando ??= PropriedadeDireita<BotaoBarraInfo3D>(nameof(BotaoBarraInfo3D.Comando),
                o => o.Comando, (o, v) => o.Comando = (System.Windows.Input.ICommand)v, typeof(System.Windows.Input.ICommand));
            public static IPropertyInfo GuideEnabledProperty() => _habilitado ??= PropriedadeDireita<BotaoBarraInfo3D>(nameof(BotaoBarraInfo3D.Habilitado),
                o => o.Habilitado, (o, v) => o.Habilitado = (bool)v, typeof(bool));
            public static IPropertyInfo GuideVisibleProperty() => _visivel ??= PropriedadeDireita<BotaoBarraInfo3D>(nameof(BotaoBarraInfo3D.Visivel),
                o => o.Visivel, (o, v) => o.Visivel = (bool)v, typeof(bool));
            public static IPropertyInfo GuideFontSizeProperty() => _tamanhoFonte ??= PropriedadeDireita<BotaoBarraInfo3D>(nameof(BotaoBarraInfo3D.TamanhoFonte),
                o => o.TamanhoFonte, (o, v) => o.TamanhoFonte = (double)v, typeof(double));
            public static IPropertyInfo GuideIconHeightProperty() => _alturaIcone ??= PropriedadeDireita<BotaoBarraInfo3D>(nameof(BotaoBarraInfo3D.AlturaIcone),
                o => o.AlturaIcone, (o, v) => o.AlturaIcone = (double)v, typeof(double));
            public static IPropertyInfo GuideIconMarginProperty() => _margemIcone ??= PropriedadeDireita<BotaoBarraInfo3D>(nameof(BotaoBarraInfo3D.MargemIcone),
                o => o.MargemIcone, (o, v) => o.MargemIcone = (string)v, typeof(string));
            public static IPropertyInfo GuideIconWidthProperty() => _larguraIcone ??= PropriedadeDireita<BotaoBarraInfo3D>(nameof(BotaoBarraInfo3D.LarguraIcone),
                o => o.LarguraIcone, (o, v) => o.LarguraIcone = (double)v, typeof(double));
            public static IPropertyInfo GuideIconProperty() => _icone ??= PropriedadeDireita<BotaoBarraInfo3D>(nameof(BotaoBarraInfo3D.Icone),
                o => o.Icone, (o, v) => o.Icone = (string)v, typeof(string));
            public static IPropertyInfo GuideTextProperty() => _texto ??= PropriedadeDireita<BotaoBarraInfo3D>(nameof(BotaoBarraInfo3D.Texto),
                o => o.Texto, (o, v) => o.Texto = (string)v, typeof(string));
            public static IPropertyInfo GuideTextMarginProperty() => _margemTexto ??= PropriedadeDireita<BotaoBarraInfo3D>(nameof(BotaoBarraInfo3D.MargemTexto),
                o => o.MargemTexto, (o, v) => o.MargemTexto = (string)v, typeof(string));
        }

        /// <summary>
        /// Setters of the values the right menu's builders resolve at build time (static
        /// resources): each sets the property its call site names, at the priority given, or binds
        /// it when the value is a binding; an unset value (a lookup left for later) sets nothing.
        /// </summary>
        private static partial class XamlDynamicSetters
        {
            /// <summary>VToggleButton.VNormalIconOne.</summary>
            public static void SetToggleNormalIcon(VToggleButton instance, BindingPriority priority, object value) => DefinirOuVincular(instance, VToggleButton.VNormalIconOneProperty, priority, value);
            /// <summary>VToggleButton.VPressedIconOne.</summary>
            public static void SetTogglePressedIcon(VToggleButton instance, BindingPriority priority, object value) => DefinirOuVincular(instance, VToggleButton.VPressedIconOneProperty, priority, value);
            /// <summary>VButton.VNormalIconOne.</summary>
            public static void SetButtonNormalIcon(VButton instance, BindingPriority priority, object value) => DefinirOuVincular(instance, VButton.VNormalIconOneProperty, priority, value);
            /// <summary>VButton.VPressedIconOne.</summary>
            public static void SetButtonPressedIcon(VButton instance, BindingPriority priority, object value) => DefinirOuVincular(instance, VButton.VPressedIconOneProperty, priority, value);
            /// <summary>DialogHost.DialogContentTemplate.</summary>
            public static void SetDialogContentTemplate(DialogHost instance, BindingPriority priority, object value) => DefinirOuVincular(instance, DialogHost.DialogContentTemplateProperty, priority, value);

            private static void DefinirOuVincular(AvaloniaObject instance, AvaloniaProperty property, BindingPriority priority, object value)
            {
                if (value is BindingBase binding)
                    instance.Bind(property, binding);
                else if (value != AvaloniaProperty.UnsetValue)
                    instance.SetValue(property, value, priority);
            }
        }
    }
}
