/*
 * Builds, in code, the visual tree of a MenuDireitaGuia template. A Viewbox scales a fixed
 * 1280×600 grid that layers a button that opens the menu, a right-hand panel of item buttons, a
 * realign button and menu, a rotating direction arrow and four dialog hosts. Values come from the
 * templated MenuDireitaGuia in one of two ways: TemplateBinding, or compiled bindings that walk up
 * the visual tree to the nearest MenuDireitaGuia and then follow notifying properties of its
 * vehicle model. One shared runtime context holds a parent stack, a name scope and the current
 * target property. Resource lookups, compiled bindings and bitmap conversions are resolved against
 * it, so every PushParent here is matched by a PopParent in nesting order. The item panel and item
 * buttons are not built here; they come from factories called when those templates are
 * instantiated.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.Converters;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;

namespace CompiledAvaloniaXaml
{
    public partial class MenuDireitaGuiaBackupXaml
    {
        private partial class MenuDireitaGuiaBuilder
        {
            /// <summary>
            /// Returns the Viewbox root typed as object. The unsafe modifier is needed because the
            /// two templates below are handed function pointers (delegate*) to their build methods.
            /// The local functions capture context and priority from this scope, so they all share
            /// one context.
            /// </summary>
            public static unsafe object BuildMenuDireitaGuiaTree(IServiceProvider serviceProvider)
            {
                // Every helper below captures this one context and changes it in place
                // (ProvideTargetProperty, parent stack, name scope), so the calls must run in the
                // order written.
                var context = CreateContext(serviceProvider);
                // In Avalonia a value set at Template priority overrides style setters but yields
                // to local values, and every SetValue in this tree uses it.
                const BindingPriority priority = BindingPriority.Template;

                // The uint is the packed ARGB form accepted by ImmutableSolidColorBrush. Each call
                // makes a new brush, so no brush instance is shared between the elements here.
                void SetBrush(AvaloniaObject target, StyledProperty<IBrush> property, uint color) =>
                    target.SetValue(property, new ImmutableSolidColorBrush(color), priority);

                // TemplateBinding reads source from the templated parent, the MenuDireitaGuia this
                // tree is applied to, and does not use the context. When a converter is given, the
                // parent's value passes through it before reaching target; the menu panel uses
                // this to turn a column count into a width.
                void BindTemplate(AvaloniaObject target, AvaloniaProperty property, AvaloniaProperty source, IValueConverter converter = null)
                {
                    var binding = new TemplateBinding(source);
                    if (converter != null)
                        binding.Converter = converter;
                    target.Bind(property, binding.ProvideValue());
                }

                // ProvideTargetProperty is set only for the length of ProvideValue, so the
                // extension knows what it is targeting. For MultiBinding children this is the
                // Bindings member info rather than an Avalonia property. It is cleared afterwards
                // so the next extension does not see a stale target. stringFormat is applied only
                // when it is not null.
                CompiledBinding ProvideCompiled(object targetProperty, CompiledBindingPath path, string stringFormat = null)
                {
                    var extension = new CompiledBindingExtension(path);
                    if (stringFormat != null)
                        extension.StringFormat = stringFormat;
                    context.ProvideTargetProperty = targetProperty;
                    var binding = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    return binding;
                }

                // Passes the Avalonia property itself as the target, so the binding mode defaults
                // to what that property declares.
                void BindCompiled(AvaloniaObject target, AvaloniaProperty property, CompiledBindingPath path, string stringFormat = null) =>
                    target.Bind(property, ProvideCompiled(property, path, stringFormat));

                // A dynamic resource stays subscribed to its key: if the resource under that key
                // is replaced later, the bound value follows. ProvideStaticResource below resolves
                // only once. The same set-then-clear of ProvideTargetProperty surrounds
                // ProvideValue.
                void BindDynamicResource(AvaloniaObject target, AvaloniaProperty property, string key)
                {
                    var extension = new DynamicResourceExtension(key);
                    context.ProvideTargetProperty = property;
                    var binding = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    target.Bind(property, binding);
                }

                // Resolves the key once, at build time, by searching the parents currently on the
                // context's stack. For that reason each caller pushes the element being configured
                // before calling this. Callers hand the raw result to XamlDynamicSetters rather
                // than to SetValue.
                object ProvideStaticResource(AvaloniaProperty property, string key)
                {
                    var extension = new StaticResourceExtension(key);
                    context.ProvideTargetProperty = property;
                    var value = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    return value;
                }

                // Starts a path at the first (level 0) visual ancestor of type MenuDireitaGuia and
                // reads the given Avalonia property from it. Because it walks the visual tree,
                // such a binding produces its value only once the element sits under a
                // MenuDireitaGuia. Callers may chain further property steps onto the returned
                // builder.
                CompiledBindingPathBuilder FromMenu(AvaloniaProperty property) =>
                    new CompiledBindingPathBuilder()
                        .VisualAncestor(typeof(MenuDireitaGuia), 0)
                        .Property(property, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor);

                // The context is passed as ITypeDescriptorContext so BitmapTypeConverter can
                // resolve the path against the current document. Invariant culture keeps the
                // conversion independent of the user's locale.
                void SetBitmap(Image image, string path) =>
                    image.SetValue(Image.SourceProperty, (IImage)new BitmapTypeConverter().ConvertFrom((ITypeDescriptorContext)context, CultureInfo.InvariantCulture, path), priority);

                // Applies one shared look to the four realign buttons: 120×120, corner radius 16,
                // command template-bound to the given property. Only VBorderThickness, icon size
                // and icon key vary. For example, direitaButton passes 2 for VBorderThickness
                // while the other three pass 3, and the plain BorderThickness stays 3 for all
                // four. One static key feeds both the normal and the pressed icon, so pressing
                // changes colours only.
                void SetRealinharButton(VButton button, AvaloniaProperty command, double borderThickness, double iconHeight, double iconWidth, string iconKey)
                {
                    button.SetValue(TemplatedControl.BorderThicknessProperty, new Thickness(3), priority);
                    BindTemplate(button, Button.CommandProperty, command);
                    button.SetValue(TemplatedControl.CornerRadiusProperty, new CornerRadius(16), priority);
                    button.SetValue(Layoutable.HeightProperty, 120d, priority);
                    button.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, priority);
                    button.SetValue(VButton.VBorderThicknessProperty, new Thickness(borderThickness), priority);
                    SetBrush(button, VButton.VIconNormalForegroundProperty, 4282627803u);
                    // The icon size is assigned through the VButton property setters, not through
                    // SetValue with the template priority used around it.
                    button.VIconOneHeight = iconHeight;
                    button.VIconOneWidth = iconWidth;
                    SetBrush(button, VButton.VIconPressedForegroundProperty, 2986607620u);
                    SetBrush(button, VButton.VNormalBackgroundProperty, 2986607620u);
                    SetBrush(button, VButton.VNormalBorderBrushProperty, 4282627803u);
                    // This static lookup starts from the current parent, so the caller must
                    // already have pushed button; every call site does so.
                    XamlDynamicSetters.SetButtonNormalIcon(button, priority, ProvideStaticResource(VButton.VNormalIconOneProperty, iconKey));
                    SetBrush(button, VButton.VPressedBackgroundProperty, 4282627803u);
                    SetBrush(button, VButton.VPressedBorderBrushProperty, 4282627803u);
                    XamlDynamicSetters.SetButtonPressedIcon(button, priority, ProvideStaticResource(VButton.VPressedIconOneProperty, iconKey));
                    button.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch, priority);
                    button.SetValue(Layoutable.WidthProperty, 120d, priority);
                }

                // Viewbox scales the fixed-size design inside it to the space the control
                // receives. IntermediateRoot is recorded before any child exists, so context
                // lookups have the root from the start. BeginInit defers each element's
                // initialization until its EndInit, which is called only after its children and
                // properties are complete. This gives the inside-out EndInit order seen below.
                var viewbox = new Viewbox();
                context.IntermediateRoot = viewbox;
                viewbox.BeginInit();
                context.PushParent(viewbox);

                // With no row or column definitions, every child shares one cell and is placed
                // only by alignment and margin. Later children draw above earlier ones unless
                // ZIndex says otherwise.
                var rootGrid = new Grid();
                rootGrid.BeginInit();
                viewbox.Child = rootGrid;
                context.PushParent(rootGrid);
                rootGrid.SetValue(Layoutable.HeightProperty, 600d, priority);
                rootGrid.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);
                rootGrid.SetValue(Layoutable.WidthProperty, 1280d, priority);

                // Button that opens the right menu
                var menuButton = new VButton();
                // Command, enabled state and margin all come from the templated MenuDireitaGuia
                // (ButtonMarginProperty) rather than from constants. IsVisible is left to the
                // MultiBinding below.
                menuButton.BeginInit();
                rootGrid.Children.Add(menuButton);
                context.PushParent(menuButton);
                BindTemplate(menuButton, Button.CommandProperty, MenuDireitaGuia.ComandoAbrirMenuDireitoProperty);
                menuButton.SetValue(Layoutable.HeightProperty, 120d, priority);
                menuButton.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right, priority);
                BindTemplate(menuButton, InputElement.IsEnabledProperty, MenuDireitaGuia.MenuDireitaEnabledProperty);
                BindTemplate(menuButton, Layoutable.MarginProperty, MenuDireitaGuia.ButtonMarginProperty);
                menuButton.SetValue(VButton.VBorderThicknessProperty, new Thickness(3), priority);
                menuButton.SetValue(VButton.VCornerRadiusProperty, new CornerRadius(16), priority);
                SetBrush(menuButton, VButton.VIconNormalForegroundProperty, 4282627803u);
                menuButton.VIconOneHeight = 73d;
                menuButton.SetValue(VButton.VIconOneHorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                menuButton.SetValue(VButton.VIconOneVerticalAlignmentProperty, VerticalAlignment.Center, priority);
                menuButton.VIconOneWidth = 75d;
                SetBrush(menuButton, VButton.VIconPressedForegroundProperty, 4279242768u);
                SetBrush(menuButton, VButton.VNormalBackgroundProperty, 4279242768u);
                SetBrush(menuButton, VButton.VNormalBorderBrushProperty, 4282627803u);
                SetBrush(menuButton, VButton.VNormalForegroundProperty, 4282627803u);
                BindDynamicResource(menuButton, VButton.VNormalIconOneProperty, "IconDireitoMenuDireito");
                SetBrush(menuButton, VButton.VPressedBackgroundProperty, 4282627803u);
                SetBrush(menuButton, VButton.VPressedBorderBrushProperty, 4282627803u);
                SetBrush(menuButton, VButton.VPressedForegroundProperty, 4279242768u);
                BindDynamicResource(menuButton, VButton.VPressedIconOneProperty, "IconDireitoMenuDireito");
                menuButton.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);
                menuButton.SetValue(Layoutable.WidthProperty, 120d, priority);
                // Setting Name and registering it in the context's name scope lets the button be
                // found by that name within this template.
                menuButton.Name = "BotaoMenuDireito";
                context.AvaloniaNameScope.Register("BotaoMenuDireito", menuButton);

                // BoolConverters.And makes the button visible only when all four inputs are true:
                // BotaoMenuDireitaVisible is true, MenuDireitaVisible is false (negated by Not),
                // PopupGerenciarAb is not open and PopupBufferBordadura is not open. For example,
                // with BotaoMenuDireitaVisible true and the panel shown, the second input becomes
                // false and the button hides. The MultiBinding stays pushed while its four
                // children are provided and is popped before it is bound to the button.
                var menuButtonVisible = new MultiBinding();
                context.PushParent(menuButtonVisible);
                menuButtonVisible.Converter = BoolConverters.And;
                menuButtonVisible.Bindings.Add(ProvideCompiled(XamlIlHelpers.MultiBindingBindingsPropertyInfo(),
                    FromMenu(MenuDireitaGuia.BotaoMenuDireitaVisibleProperty).Build()));
                menuButtonVisible.Bindings.Add(ProvideCompiled(XamlIlHelpers.MultiBindingBindingsPropertyInfo(),
                    new CompiledBindingPathBuilder()
                        .Not()
                        .VisualAncestor(typeof(MenuDireitaGuia), 0)
                        .Property(MenuDireitaGuia.MenuDireitaVisibleProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Build()));
                // ElementName resolves the host through context.AvaloniaNameScope. The host is
                // registered there near the end of this method, after this path is built. Not sits
                // first in the builder but negates the final IsOpen value.
                menuButtonVisible.Bindings.Add(ProvideCompiled(XamlIlHelpers.MultiBindingBindingsPropertyInfo(),
                    new CompiledBindingPathBuilder()
                        .Not()
                        .VisualAncestor(typeof(MenuDireitaGuia), 0)
                        .ElementName(context.AvaloniaNameScope, "PopupGerenciarAb")
                        .Property(DialogHost.IsOpenProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Build()));
                menuButtonVisible.Bindings.Add(ProvideCompiled(XamlIlHelpers.MultiBindingBindingsPropertyInfo(),
                    new CompiledBindingPathBuilder()
                        .Not()
                        .VisualAncestor(typeof(MenuDireitaGuia), 0)
                        .ElementName(context.AvaloniaNameScope, "PopupBufferBordadura")
                        .Property(DialogHost.IsOpenProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Build()));
                context.PopParent();
                menuButton.Bind(Visual.IsVisibleProperty, menuButtonVisible);
                context.PopParent();
                menuButton.EndInit();

                // Right menu panel
                var menuDireita = new Border();
                // The right panel's visibility follows MenuDireitaVisible, and its width is
                // derived from ColunasMenuDireito through ColumnsToWidthConverter, so it changes
                // with the column count. Height stays at the full design height of 600.
                // CornerRadius(32, 0, 0, 32) rounds only the top-left and bottom-left corners, the
                // ones facing away from the right edge it is aligned to.
                menuDireita.BeginInit();
                rootGrid.Children.Add(menuDireita);
                context.PushParent(menuDireita);
                SetBrush(menuDireita, Border.BackgroundProperty, 3843035152u);
                menuDireita.SetValue(Border.CornerRadiusProperty, new CornerRadius(32, 0, 0, 32), priority);
                menuDireita.SetValue(Layoutable.HeightProperty, 600d, priority);
                menuDireita.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right, priority);
                BindTemplate(menuDireita, Visual.IsVisibleProperty, MenuDireitaGuia.MenuDireitaVisibleProperty);
                menuDireita.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);
                BindTemplate(menuDireita, Layoutable.WidthProperty, MenuDireitaGuia.ColunasMenuDireitoProperty,
                    (IValueConverter)ConvertersGuia.ColumnsToWidthConverter);
                menuDireita.Name = "MenuDireita";
                context.AvaloniaNameScope.Register("MenuDireita", menuDireita);

                var menuGrid = new Grid();
                menuGrid.BeginInit();
                menuDireita.Child = menuGrid;
                context.PushParent(menuGrid);

                var itemsControl = new ItemsControl();
                // Its items come from BotoesShownMenuDireita on the templated parent. The 37 left
                // and right margin keeps them off the panel's edges.
                itemsControl.BeginInit();
                menuGrid.Children.Add(itemsControl);
                context.PushParent(itemsControl);
                SetBrush(itemsControl, TemplatedControl.BackgroundProperty, 16777215u);
                itemsControl.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                BindTemplate(itemsControl, ItemsControl.ItemsSourceProperty, MenuDireitaGuia.BotoesShownMenuDireitaProperty);
                itemsControl.SetValue(Layoutable.MarginProperty, new Thickness(37, 0, 37, 0), priority);
                itemsControl.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);

                var itemsPanel = new ItemsPanelTemplate();
                context.PushParent(itemsPanel);
                // The items panel is built lazily by BuildBotoesItemsPanel each time the template is
                // instantiated, not once at this point.
                itemsPanel.Content = Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>(
                    (nint)(delegate*<IServiceProvider, object>)(&BuildBotoesItemsPanel), context);
                context.PopParent();
                itemsControl.SetValue(ItemsControl.ItemsPanelProperty, itemsPanel, priority);

                // This style is scoped to this ItemsControl. It gives each ContentPresenter whose
                // parent is an ItemsControl a margin of 24 on every side. Margins do not collapse,
                // so adjacent item buttons end up 48 apart (24 + 24).
                var presenterStyle = new Style();
                presenterStyle.Selector = Selectors.OfType(
                    Selectors.Child(Selectors.OfType(null, typeof(ItemsControl))),
                    typeof(ContentPresenter));
                var presenterMargin = new Setter();
                presenterMargin.Property = Layoutable.MarginProperty;
                presenterMargin.Value = new Thickness(24);
                presenterStyle.Add(presenterMargin);
                itemsControl.Styles.Add(presenterStyle);

                // DataType restricts this template to BotaoBarraInfo3D items. BuildButton is
                // reached through the function pointer whenever an item needs its visual, and the
                // current context is handed to the deferred factory.
                var itemTemplate = new DataTemplate();
                context.PushParent(itemTemplate);
                itemTemplate.DataType = typeof(BotaoBarraInfo3D);
                itemTemplate.Content = Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>(
                    (nint)(delegate*<IServiceProvider, object>)(&BuildButton), context);
                context.PopParent();
                itemsControl.SetValue(ItemsControl.ItemTemplateProperty, itemTemplate, priority);
                context.PopParent();
                itemsControl.EndInit();

                // Toggle bound through ModeloControladorVeiculo → ModeloControladorDados →
                // CurvaLivreAutomatica. The last two steps use INPC accessors, so replacing
                // ModeloControladorDados or changing the flag both re-evaluate the chain.
                // Avalonia's ToggleButton binds IsChecked two-way by default, so tapping writes
                // back along this path. ShowCurvaLivreAutomatica decides whether the toggle is
                // shown at all.
                var curvaLivreToggle = new VToggleButton();
                curvaLivreToggle.BeginInit();
                menuGrid.Children.Add(curvaLivreToggle);
                context.PushParent(curvaLivreToggle);
                curvaLivreToggle.SetValue(TemplatedControl.CornerRadiusProperty, new CornerRadius(25), priority);
                curvaLivreToggle.SetValue(Layoutable.HeightProperty, 120d, priority);
                curvaLivreToggle.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left, priority);
                BindCompiled(curvaLivreToggle, ToggleButton.IsCheckedProperty,
                    FromMenu(MenuDireitaGuia.ModeloControladorVeiculoProperty)
                        .Property(XamlIlHelpers.ModeloControladorDadosPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Property(XamlIlHelpers.CurvaLivreAutomaticaPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build());
                curvaLivreToggle.SetValue(InputElement.IsEnabledProperty, true, priority);
                curvaLivreToggle.SetValue(InputElement.IsHitTestVisibleProperty, true, priority);
                BindCompiled(curvaLivreToggle, Visual.IsVisibleProperty,
                    FromMenu(MenuDireitaGuia.ShowCurvaLivreAutomaticaProperty).Build());
                // With bottom alignment, this margin lifts the toggle 315 above the menu grid's
                // bottom edge and 43 in from its left edge.
                curvaLivreToggle.SetValue(Layoutable.MarginProperty, new Thickness(43, 0, 0, 315), priority);
                curvaLivreToggle.SetValue(VToggleButton.VBorderThicknessProperty, new Thickness(3), priority);
                curvaLivreToggle.SetValue(VToggleButton.VCornerRadiusProperty, new CornerRadius(16), priority);
                SetBrush(curvaLivreToggle, VToggleButton.VIconNormalForegroundProperty, 4293002771u);
                curvaLivreToggle.VIconOneHeight = 50d;
                curvaLivreToggle.VIconOneWidth = 50d;
                SetBrush(curvaLivreToggle, VToggleButton.VIconPressedForegroundProperty, 4285988254u);
                SetBrush(curvaLivreToggle, VToggleButton.VNormalBackgroundProperty, 4278190080u);
                SetBrush(curvaLivreToggle, VToggleButton.VNormalBorderBrushProperty, 4293002771u);
                XamlDynamicSetters.SetToggleNormalIcon(curvaLivreToggle, priority, ProvideStaticResource(VToggleButton.VNormalIconOneProperty, "CurvaLivreIcon"));
                SetBrush(curvaLivreToggle, VToggleButton.VPressedBackgroundProperty, 4278190080u);
                SetBrush(curvaLivreToggle, VToggleButton.VPressedBorderBrushProperty, 4285988254u);
                XamlDynamicSetters.SetTogglePressedIcon(curvaLivreToggle, priority, ProvideStaticResource(VToggleButton.VPressedIconOneProperty, "CurvaLivreIcon"));
                curvaLivreToggle.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Bottom, priority);
                curvaLivreToggle.SetValue(Layoutable.WidthProperty, 120d, priority);
                context.PopParent();
                curvaLivreToggle.EndInit();

                var distancePanel = new StackPanel();
                distancePanel.BeginInit();
                menuGrid.Children.Add(distancePanel);
                context.PushParent(distancePanel);
                BindCompiled(distancePanel, Visual.IsVisibleProperty,
                    FromMenu(MenuDireitaGuia.ShowDistanceToLineProperty).Build());
                distancePanel.SetValue(Layoutable.MarginProperty, new Thickness(0, 0, 0, 25), priority);
                distancePanel.SetValue(StackPanel.SpacingProperty, 10d, priority);
                distancePanel.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Bottom, priority);

                var distanceText = new TextBlock();
                distanceText.BeginInit();
                distancePanel.Children.Add(distanceText);
                context.PushParent(distanceText);
                distanceText.SetValue(TextBlock.FontSizeProperty, 32d, priority);
                SetBrush(distanceText, TextBlock.ForegroundProperty, uint.MaxValue);
                distanceText.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                // The "{0:F1} m" format rounds DistanciaLinha to one decimal, so 3.46 shows as
                // "3.5 m". The path uses the same ancestor-then-INPC chain as the toggle above it.
                BindCompiled(distanceText, TextBlock.TextProperty,
                    FromMenu(MenuDireitaGuia.ModeloControladorVeiculoProperty)
                        .Property(XamlIlHelpers.ModeloControladorDadosPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Property(XamlIlHelpers.DistanciaLinhaPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build(),
                    "{0:F1} m");
                context.PopParent();
                distanceText.EndInit();

                // This hint has only literal values and no context lookups, so it is never pushed.
                // The PopParent after it therefore closes distancePanel.
                var distanceHint = new TextBlock();
                distanceHint.BeginInit();
                distancePanel.Children.Add(distanceHint);
                distanceHint.SetValue(TextBlock.FontSizeProperty, 32d, priority);
                SetBrush(distanceHint, TextBlock.ForegroundProperty, uint.MaxValue);
                distanceHint.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                distanceHint.SetValue(TextBlock.TextProperty, "(10 m)", priority);
                distanceHint.EndInit();
                // Together with the next two pops, this closes distancePanel, menuGrid and
                // menuDireita in the reverse order of their pushes. Each is followed by its
                // EndInit.
                context.PopParent();
                distancePanel.EndInit();
                context.PopParent();
                menuGrid.EndInit();
                context.PopParent();
                menuDireita.EndInit();

                // Button that opens the realign menu
                var realinharButton = new VButton();
                // At 200×200 with CornerRadius 100 (half the side), the button is drawn as a
                // circle. It uses only template bindings and literal values, so it is not pushed.
                // A bottom margin of 60 with centre alignment shrinks its slot to 540, whose
                // centre is 270, so the circle sits 30 above the grid's middle.
                realinharButton.BeginInit();
                rootGrid.Children.Add(realinharButton);
                BindTemplate(realinharButton, Button.CommandProperty, MenuDireitaGuia.ComandoAbrirRealinharProperty);
                SetBrush(realinharButton, TemplatedControl.ForegroundProperty, 16777215u);
                realinharButton.SetValue(Layoutable.HeightProperty, 200d, priority);
                realinharButton.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                BindTemplate(realinharButton, InputElement.IsHitTestVisibleProperty, MenuDireitaGuia.BotaoRealinharHitTestVisibleProperty);
                realinharButton.SetValue(Layoutable.MarginProperty, new Thickness(0, 0, 0, 60), priority);
                realinharButton.SetValue(VButton.VCornerRadiusProperty, new CornerRadius(100), priority);
                SetBrush(realinharButton, VButton.VNormalBackgroundProperty, 16777215u);
                SetBrush(realinharButton, VButton.VNormalBorderBrushProperty, 16777215u);
                SetBrush(realinharButton, VButton.VPressedBackgroundProperty, 16777215u);
                SetBrush(realinharButton, VButton.VPressedBorderBrushProperty, 16777215u);
                realinharButton.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);
                realinharButton.SetValue(Layoutable.WidthProperty, 200d, priority);
                realinharButton.EndInit();

                // Realign menu
                var realinharGrid = new Grid();
                // Shown per MenuRealinharVisible and aligned bottom-centre. It holds a horizontal
                // row of four 120-wide buttons spaced 12 apart, so the row is 4×120 + 3×12 = 516
                // wide.
                realinharGrid.BeginInit();
                rootGrid.Children.Add(realinharGrid);
                context.PushParent(realinharGrid);
                SetBrush(realinharGrid, Panel.BackgroundProperty, 16777215u);
                realinharGrid.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                BindTemplate(realinharGrid, Visual.IsVisibleProperty, MenuDireitaGuia.MenuRealinharVisibleProperty);
                realinharGrid.SetValue(Layoutable.MarginProperty, new Thickness(10), priority);
                realinharGrid.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Bottom, priority);

                var realinharPanel = new StackPanel();
                realinharPanel.BeginInit();
                realinharGrid.Children.Add(realinharPanel);
                context.PushParent(realinharPanel);
                realinharPanel.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                realinharPanel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal, priority);
                realinharPanel.SetValue(StackPanel.SpacingProperty, 12d, priority);

                var esquerdaButton = new VButton();
                esquerdaButton.BeginInit();
                realinharPanel.Children.Add(esquerdaButton);
                context.PushParent(esquerdaButton);
                // The buttons appear left to right as esquerda, centro, zero, direita. Each is
                // pushed before SetRealinharButton because its static icon lookups start from the
                // current parent.
                SetRealinharButton(esquerdaButton, MenuDireitaGuia.ComandoRealinharEsquerdaProperty, 3, 49d, 49d, "RealinharEsquerda");
                context.PopParent();
                esquerdaButton.EndInit();

                var centroButton = new VButton();
                centroButton.BeginInit();
                realinharPanel.Children.Add(centroButton);
                context.PushParent(centroButton);
                SetRealinharButton(centroButton, MenuDireitaGuia.ComandoRealinharCentroProperty, 3, 44d, 46d, "RealinharCentro");
                context.PopParent();
                centroButton.EndInit();

                var zeroButton = new VButton();
                zeroButton.BeginInit();
                realinharPanel.Children.Add(zeroButton);
                context.PushParent(zeroButton);
                SetRealinharButton(zeroButton, MenuDireitaGuia.ComandoRealinharZeroProperty, 3, 56d, 56d, "RealinharPontoZero");
                context.PopParent();
                zeroButton.EndInit();

                var direitaButton = new VButton();
                direitaButton.BeginInit();
                realinharPanel.Children.Add(direitaButton);
                context.PushParent(direitaButton);
                SetRealinharButton(direitaButton, MenuDireitaGuia.ComandoRealinharDireitaProperty, 2, 49d, 49d, "RealinharDireita");
                context.PopParent();
                direitaButton.EndInit();
                context.PopParent();
                realinharPanel.EndInit();

                var closeButton = new Button();
                // The button's IsVisible is set to the literal false here, and no binding in this
                // method changes it.
                closeButton.BeginInit();
                realinharGrid.Children.Add(closeButton);
                context.PushParent(closeButton);
                SetBrush(closeButton, TemplatedControl.BackgroundProperty, 4284343551u);
                SetBrush(closeButton, TemplatedControl.BorderBrushProperty, 4284343551u);
                closeButton.SetValue(TemplatedControl.BorderThicknessProperty, new Thickness(2), priority);
                closeButton.SetValue(TemplatedControl.CornerRadiusProperty, new CornerRadius(100), priority);
                closeButton.SetValue(Layoutable.HeightProperty, 70d, priority);
                closeButton.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right, priority);
                closeButton.SetValue(Visual.IsVisibleProperty, false, priority);
                closeButton.SetValue(Layoutable.MarginProperty, new Thickness(0, 0, -90, 0), priority);
                closeButton.SetValue(TemplatedControl.PaddingProperty, new Thickness(0), priority);
                closeButton.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);
                closeButton.SetValue(Layoutable.WidthProperty, 70d, priority);

                var closeImage = new Image();
                closeImage.BeginInit();
                closeButton.Content = closeImage;
                // The image is pushed because SetBitmap converts its path through the context.
                context.PushParent(closeImage);
                closeImage.SetValue(Layoutable.HeightProperty, 50d, priority);
                closeImage.SetValue(Layoutable.MarginProperty, new Thickness(0), priority);
                SetBitmap(closeImage, "/../Assets/fechar.png");
                closeImage.SetValue(Layoutable.WidthProperty, 45d, priority);
                context.PopParent();
                closeImage.EndInit();
                context.PopParent();
                closeButton.EndInit();
                context.PopParent();
                realinharGrid.EndInit();

                // Direction arrow with distance
                var trafegoBorder = new Border();
                // Box anchored top-centre, 220×210, with only its bottom corners rounded by 20.
                // The -5 top margin pulls it 5 above the grid's top edge. It is visible when
                // SetaDirecao.SetaDirecaoVisivel on the vehicle model is true.
                trafegoBorder.BeginInit();
                rootGrid.Children.Add(trafegoBorder);
                context.PushParent(trafegoBorder);
                SetBrush(trafegoBorder, Border.BackgroundProperty, 1056964608u);
                trafegoBorder.SetValue(Border.CornerRadiusProperty, new CornerRadius(0, 0, 20, 20), priority);
                trafegoBorder.SetValue(Layoutable.HeightProperty, 210d, priority);
                trafegoBorder.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                BindCompiled(trafegoBorder, Visual.IsVisibleProperty,
                    FromMenu(MenuDireitaGuia.ModeloControladorVeiculoProperty)
                        .Property(XamlIlHelpers.SetaDirecaoPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Property(XamlIlHelpers.SetaDirecaoVisivelPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build());
                trafegoBorder.SetValue(Layoutable.MarginProperty, new Thickness(0, -5, 0, 0), priority);
                trafegoBorder.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Top, priority);
                trafegoBorder.SetValue(Layoutable.WidthProperty, 220d, priority);

                var trafegoGrid = new Grid();
                trafegoGrid.BeginInit();
                trafegoBorder.Child = trafegoGrid;
                context.PushParent(trafegoGrid);
                trafegoGrid.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);

                var posicaoText = new TextBlock();
                posicaoText.BeginInit();
                trafegoGrid.Children.Add(posicaoText);
                context.PushParent(posicaoText);
                posicaoText.SetValue(TextBlock.FontSizeProperty, 36d, priority);
                posicaoText.SetValue(TextBlock.FontWeightProperty, FontWeight.Bold, priority);
                SetBrush(posicaoText, TextBlock.ForegroundProperty, uint.MaxValue);
                posicaoText.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                posicaoText.SetValue(Layoutable.MarginProperty, new Thickness(0, 5, 0, 0), priority);
                // Same "{0:F1} m" format as the line distance, applied to SetaDirecaoDistancia;
                // 12.34 shows as "12.3 m".
                BindCompiled(posicaoText, TextBlock.TextProperty,
                    FromMenu(MenuDireitaGuia.ModeloControladorVeiculoProperty)
                        .Property(XamlIlHelpers.SetaDirecaoPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Property(XamlIlHelpers.SetaDirecaoDistanciaPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build(),
                    "{0:F1} m");
                posicaoText.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center, priority);
                context.PopParent();
                posicaoText.EndInit();

                var setaGrid = new Grid();
                // Two centred images share one cell: a 150×150 arrow that rotates and a 50×50
                // centre icon drawn over it that does not. The 35 top margin places both below the
                // distance text.
                setaGrid.BeginInit();
                trafegoGrid.Children.Add(setaGrid);
                context.PushParent(setaGrid);
                setaGrid.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                setaGrid.SetValue(Layoutable.MarginProperty, new Thickness(0, 35, 0, 0), priority);
                setaGrid.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);

                var setaImage = new Image();
                setaImage.BeginInit();
                setaGrid.Children.Add(setaImage);
                context.PushParent(setaImage);
                setaImage.SetValue(Layoutable.HeightProperty, 150d, priority);
                setaImage.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                SetBitmap(setaImage, "/Assets/NewIconSeta3.png");
                setaImage.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);
                setaImage.SetValue(Layoutable.WidthProperty, 150d, priority);

                var setaTransform = new TransformGroup();
                // Both the TransformGroup and the RotateTransform are pushed while the compiled
                // angle binding is provided, then popped in reverse. The rotation is the group's
                // only child.
                context.PushParent(setaTransform);
                var setaRotation = new RotateTransform();
                context.PushParent(setaRotation);
                // The angle comes from SetaDirecao.SetaDirecaoAngulo, in degrees. Avalonia's
                // default RenderTransformOrigin is the element centre, so the 150×150 arrow turns
                // about (75, 75); a value of 90 turns it a quarter turn clockwise.
                BindCompiled(setaRotation, RotateTransform.AngleProperty,
                    FromMenu(MenuDireitaGuia.ModeloControladorVeiculoProperty)
                        .Property(XamlIlHelpers.SetaDirecaoPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Property(XamlIlHelpers.SetaDirecaoAnguloPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build());
                context.PopParent();
                setaTransform.Children.Add(setaRotation);
                context.PopParent();
                setaImage.SetValue(Visual.RenderTransformProperty, setaTransform, priority);
                context.PopParent();
                setaImage.EndInit();

                var setaCentroImage = new Image();
                setaCentroImage.BeginInit();
                setaGrid.Children.Add(setaCentroImage);
                context.PushParent(setaCentroImage);
                setaCentroImage.SetValue(Layoutable.HeightProperty, 50d, priority);
                setaCentroImage.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                SetBitmap(setaCentroImage, "/Assets/NewIconSeta2.png");
                setaCentroImage.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);
                setaCentroImage.SetValue(Layoutable.WidthProperty, 50d, priority);
                context.PopParent();
                setaCentroImage.EndInit();
                context.PopParent();
                setaGrid.EndInit();
                context.PopParent();
                trafegoGrid.EndInit();
                context.PopParent();
                trafegoBorder.EndInit();

                // Dialog hosts
                var popupGrid = new Grid();
                // As the last child of rootGrid, this grid draws above everything added before it.
                // Each host gets ZIndex 1, and because all four share that value they keep their
                // document order among themselves.
                popupGrid.BeginInit();
                rootGrid.Children.Add(popupGrid);
                context.PushParent(popupGrid);
                popupGrid.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);

                var confirmacaoHost = new DialogHost();
                confirmacaoHost.BeginInit();
                popupGrid.Children.Add(confirmacaoHost);
                confirmacaoHost.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                // This host gets only an Identifier; no Name is registered for it, unlike
                // PopupGerenciarAb and PopupBufferBordadura.
                confirmacaoHost.Identifier = "PopupConfirmacaoDireita";
                confirmacaoHost.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);
                confirmacaoHost.SetValue(Visual.ZIndexProperty, 1, priority);
                confirmacaoHost.EndInit();

                var gerenciarAbHost = new DialogHost();
                gerenciarAbHost.BeginInit();
                popupGrid.Children.Add(gerenciarAbHost);
                context.PushParent(gerenciarAbHost);
                // The dialog content template is resolved once, from a static resource, while the
                // host is the current parent.
                XamlDynamicSetters.SetDialogContentTemplate(gerenciarAbHost, priority, ProvideStaticResource(DialogHost.DialogContentTemplateProperty, "PopupGerenciarAbTemplate"));
                gerenciarAbHost.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                gerenciarAbHost.Identifier = "PopupGerenciarAb";
                gerenciarAbHost.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);
                gerenciarAbHost.SetValue(Visual.ZIndexProperty, 1, priority);
                // This registered name must match the ElementName "PopupGerenciarAb" used in the
                // menu button's visibility binding. Renaming one without the other breaks that
                // lookup.
                gerenciarAbHost.Name = "PopupGerenciarAb";
                context.AvaloniaNameScope.Register("PopupGerenciarAb", gerenciarAbHost);
                context.PopParent();
                gerenciarAbHost.EndInit();

                var apagarLinhaHost = new DialogHost();
                apagarLinhaHost.BeginInit();
                popupGrid.Children.Add(apagarLinhaHost);
                apagarLinhaHost.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                apagarLinhaHost.Identifier = "ApagarLinhaPopup";
                apagarLinhaHost.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);
                apagarLinhaHost.SetValue(Visual.ZIndexProperty, 1, priority);
                apagarLinhaHost.EndInit();

                var bufferBordaduraHost = new DialogHost();
                bufferBordaduraHost.BeginInit();
                popupGrid.Children.Add(bufferBordaduraHost);
                context.PushParent(bufferBordaduraHost);
                XamlDynamicSetters.SetDialogContentTemplate(bufferBordaduraHost, priority, ProvideStaticResource(DialogHost.DialogContentTemplateProperty, "PopupBufferBordaduraTemplate"));
                bufferBordaduraHost.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, priority);
                bufferBordaduraHost.Identifier = "PopupBufferBordadura";
                bufferBordaduraHost.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, priority);
                bufferBordaduraHost.SetValue(Visual.ZIndexProperty, 1, priority);
                // Must match the ElementName "PopupBufferBordadura" in the menu button's
                // visibility binding, for the same reason as PopupGerenciarAb.
                bufferBordaduraHost.Name = "PopupBufferBordadura";
                context.AvaloniaNameScope.Register("PopupBufferBordadura", bufferBordaduraHost);
                context.PopParent();
                bufferBordaduraHost.EndInit();
                context.PopParent();
                popupGrid.EndInit();

                // The last two pops close rootGrid and viewbox, leaving the context's parent stack
                // as it was on entry. The Viewbox is then returned as the root.
                context.PopParent();
                rootGrid.EndInit();
                context.PopParent();
                viewbox.EndInit();
                return viewbox;
            }
        }
    }
}
