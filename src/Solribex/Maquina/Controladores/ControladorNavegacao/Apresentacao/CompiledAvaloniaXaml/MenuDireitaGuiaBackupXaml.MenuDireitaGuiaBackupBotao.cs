/*
 * Builds one configured VButton for the right-hand guide menu. Its fixed look (size, border,
 * corner radius, alignments and brushes) is written directly. Its command, enabled state,
 * visibility, font size, icon, icon size and margins, text and text margin are bound to properties
 * of a source object. BuildButton does all the work and calls two helpers: BindTemplateProperty
 * attaches a compiled binding, and SetTemplateBrush stores a solid colour brush. Every property
 * write happens between BeginInit/EndInit and inside a matching PushParent/PopParent on one shared
 * context.
 */
namespace CompiledAvaloniaXaml
{
    public partial class MenuDireitaGuiaBackupXaml
    {
        private partial class MenuDireitaGuiaBackupBuilder
        {
            /// <summary>
            /// Markup file path attached to each diagnostic source record made here, so tooling can
            /// map the button, its bindings and its brushes back to their declarations.
            /// </summary>
            private const string SourcePath = @"C:\Gitlab-Runner\workspaces\bash\builds\dDoxCnU6M\0\maquina\controladores\veiculo\src\ControladorNavegacao.Apresentacao\Componentes/MenuDireitaGuiaBackup.axaml";

            /// <summary>
            /// Returns object, so callers must cast to use it as a VButton. Each call yields a new
            /// button with its own bindings and brush instances.
            /// </summary>
            public static object BuildButton(global::System.IServiceProvider serviceProvider)
            {
                XamlIlContext.Context<global::Avalonia.Styling.Styles> context = CreateContext(serviceProvider);
                global::Solribex.Apresentacao.Avalonia.Buttons.VButton button = new global::Solribex.Apresentacao.Avalonia.Buttons.VButton();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(button, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(553, 46, SourcePath));
                // Set before any binding is provided, so extensions resolving against the context
                // see this button as the root being built.
                context.IntermediateRoot = button;
                button.BeginInit();
                // Makes the button the current parent while its bindings are provided. PopParent
                // below must balance this push, or the context's parent stack is left one entry
                // deep.
                context.PushParent(button);

                // Command, enabled state and visibility all follow the source object, so the
                // button can be disabled or hidden without being rebuilt.
                BindTemplateProperty(context, button, global::Avalonia.Controls.Button.CommandProperty, XamlIlHelpers.GuideCommandProperty(), 554, null);
                // Fixed values are stored at Template priority, so a local value set on this
                // button later takes precedence. Together with Width below, this makes the button
                // 120 by 120.
                button.SetValue<double>(global::Avalonia.Layout.Layoutable.HeightProperty, 120d, global::Avalonia.Data.BindingPriority.Template);
                BindTemplateProperty(context, button, global::Avalonia.Input.InputElement.IsEnabledProperty, XamlIlHelpers.GuideEnabledProperty(), 556, null);
                BindTemplateProperty(context, button, global::Avalonia.Visual.IsVisibleProperty, XamlIlHelpers.GuideVisibleProperty(), 557, null);
                button.SetValue<global::Avalonia.Thickness>(global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VBorderThicknessProperty, new global::Avalonia.Thickness(3d, 3d, 3d, 3d), global::Avalonia.Data.BindingPriority.Template);
                button.SetValue<global::Avalonia.CornerRadius>(global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VCornerRadiusProperty, new global::Avalonia.CornerRadius(16d, 16d, 16d, 16d), global::Avalonia.Data.BindingPriority.Template);
                BindTemplateProperty(context, button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VFontSizeProperty, XamlIlHelpers.GuideFontSizeProperty(), 560, null);
                // Colours are packed ARGB integers. Each call creates a separate brush, even where
                // the same value repeats further down.
                SetTemplateBrush(button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VIconNormalForegroundProperty, 4282627803U, 561);
                BindTemplateProperty(context, button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VIconOneHeightProperty, XamlIlHelpers.GuideIconHeightProperty(), 562, null);
                button.SetValue<global::Avalonia.Layout.HorizontalAlignment>(global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VIconOneHorizontalAlignmentProperty, global::Avalonia.Layout.HorizontalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                // The margin source goes through StringToThicknessConverter before it reaches the
                // Thickness property. The text margin below is handled the same way.
                BindTemplateProperty(context, button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VIconOneMarginProperty, XamlIlHelpers.GuideIconMarginProperty(), 564,
                    global::Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters.ConvertersGuia.StringToThicknessConverter);
                button.SetValue<global::Avalonia.Layout.VerticalAlignment>(global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VIconOneVerticalAlignmentProperty, global::Avalonia.Layout.VerticalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                BindTemplateProperty(context, button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VIconOneWidthProperty, XamlIlHelpers.GuideIconWidthProperty(), 566, null);
                SetTemplateBrush(button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VIconPressedForegroundProperty, 4279242768U, 567);
                SetTemplateBrush(button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VNormalBackgroundProperty, 4279242768U, 568);
                SetTemplateBrush(button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VNormalBorderBrushProperty, 4282627803U, 569);
                SetTemplateBrush(button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VNormalForegroundProperty, 4282627803U, 570);
                // The normal and pressed icons share one source and one converter, so the icon
                // geometry is identical in both states and only the brushes differ.
                BindTemplateProperty(context, button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VNormalIconOneProperty, XamlIlHelpers.GuideIconProperty(), 571,
                    global::Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters.ConvertersGuia.StringToGeometryConverter);
                SetTemplateBrush(button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VPressedBackgroundProperty, 4282627803U, 572);
                SetTemplateBrush(button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VPressedBorderBrushProperty, 4282627803U, 573);
                SetTemplateBrush(button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VPressedForegroundProperty, 4279242768U, 574);
                BindTemplateProperty(context, button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VPressedIconOneProperty, XamlIlHelpers.GuideIconProperty(), 575,
                    global::Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters.ConvertersGuia.StringToGeometryConverter);
                BindTemplateProperty(context, button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VTextProperty, XamlIlHelpers.GuideTextProperty(), 576, null);
                button.SetValue<global::Avalonia.Layout.HorizontalAlignment>(global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VTextHorizontalAlignmentProperty, global::Avalonia.Layout.HorizontalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                BindTemplateProperty(context, button, global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VTextMarginProperty, XamlIlHelpers.GuideTextMarginProperty(), 578,
                    global::Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters.ConvertersGuia.StringToThicknessConverter);
                button.SetValue<global::Avalonia.Layout.VerticalAlignment>(global::Solribex.Apresentacao.Avalonia.Buttons.VButton.VTextVerticalAlignmentProperty, global::Avalonia.Layout.VerticalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                button.SetValue<double>(global::Avalonia.Layout.Layoutable.WidthProperty, 120d, global::Avalonia.Data.BindingPriority.Template);

                // Pops in reverse order of the earlier push. EndInit then closes the
                // initialization batch before the finished button is returned.
                context.PopParent();
                button.EndInit();
                return button;
            }

            /// <summary>
            /// Creates a single-step compiled binding to sourceProperty and attaches it to the
            /// target's property. When converter is null, the source value is bound unchanged.
            /// </summary>
            private static void BindTemplateProperty(
                XamlIlContext.Context<global::Avalonia.Styling.Styles> context,
                global::Avalonia.AvaloniaObject target,
                global::Avalonia.AvaloniaProperty property,
                global::Avalonia.Data.Core.IPropertyInfo sourceProperty,
                int line,
                global::Avalonia.Data.Converters.IValueConverter converter)
            {
                // The path uses an INotifyPropertyChanged accessor, so the binding refreshes
                // whenever the source raises PropertyChanged for that property.
                global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension extension = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension(
                    new global::Avalonia.Data.CompiledBindingPathBuilder().Property(sourceProperty, global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateInpcPropertyAccessor).Build());
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(extension, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(line, 49, SourcePath));
                if (converter != null)
                {
                    ((global::Avalonia.Data.CompiledBinding)extension).Converter = converter;
                }
                // The target property is placed on the shared context only while ProvideValue runs
                // and is cleared afterwards, so a later call never sees a stale target.
                context.ProvideTargetProperty = property;
                global::Avalonia.Data.CompiledBinding binding = extension.ProvideValue(context);
                context.ProvideTargetProperty = default;
                // The binding is attached only after ProvideValue returns, so its converter and
                // source record are already in place when it first evaluates.
                target.Bind(property, binding);
            }

            /// <summary>
            /// Wraps a packed ARGB colour in an immutable solid brush, records its declaration
            /// position, and stores it on the target at Template priority.
            /// </summary>
            private static void SetTemplateBrush(
                global::Avalonia.AvaloniaObject target,
                global::Avalonia.StyledProperty<global::Avalonia.Media.IBrush> property,
                uint color,
                int line)
            {
                global::Avalonia.Media.Immutable.ImmutableSolidColorBrush brush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(color);
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(brush, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(line, 49, SourcePath));
                target.SetValue<global::Avalonia.Media.IBrush>(property, brush, global::Avalonia.Data.BindingPriority.Template);
            }
        }
    }
}
