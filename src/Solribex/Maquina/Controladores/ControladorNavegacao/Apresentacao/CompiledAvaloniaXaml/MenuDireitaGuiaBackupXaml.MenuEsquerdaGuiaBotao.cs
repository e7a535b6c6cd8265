/*
 * Builds one square guide button, a VButton, for a navigation menu. Command, enabled state,
 * visibility, font size, icon, text and their sizes and margins are bound to properties of the
 * data context, while its size, alignments, border, corner radius and colors are fixed values.
 * Every binding is made by the one local helper, so all of them resolve through the same service
 * provider.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Data.Core;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters;

namespace CompiledAvaloniaXaml
{
    public partial class MenuDireitaGuiaBackupXaml
    {
        private partial class MenuEsquerdaGuiaBuilder
        {
            public static object BuildGuideButton(IServiceProvider serviceProvider)
            {
                // Builds a binding whose path is a single property, read through a
                // property-changed accessor, and resolves it with ProvideValue against the
                // caller's service provider, so each binding attaches in the context where the
                // button is created.
                CompiledBinding CreateBinding(IPropertyInfo property, IValueConverter converter = null)
                {
                    CompiledBindingExtension extension = new CompiledBindingExtension(new CompiledBindingPathBuilder()
                        .Property(property, PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build());
                    // With no converter the source value reaches the target unchanged, so the
                    // source must already have the target's type.
                    if (converter != null)
                    {
                        extension.Converter = converter;
                    }
                    return extension.ProvideValue(serviceProvider);
                }

                VButton button = new VButton();
                // Groups all the property changes below into one initialization; EndInit must
                // follow once every value is set.
                button.BeginInit();

                button.Bind(Button.CommandProperty, CreateBinding(XamlIlHelpers.GuideCommandProperty()));
                // Template priority lets local values set later on this button take precedence
                // over these defaults.
                button.SetValue(Layoutable.HeightProperty, 120.0, BindingPriority.Template);
                button.Bind(InputElement.IsEnabledProperty, CreateBinding(XamlIlHelpers.GuideEnabledProperty()));
                button.Bind(Visual.IsVisibleProperty, CreateBinding(XamlIlHelpers.GuideVisibleProperty()));
                button.SetValue(VButton.VBorderThicknessProperty, new Thickness(3.0, 3.0, 3.0, 3.0), BindingPriority.Template);
                button.SetValue(VButton.VCornerRadiusProperty, new CornerRadius(16.0, 16.0, 16.0, 16.0), BindingPriority.Template);
                button.Bind(VButton.VFontSizeProperty, CreateBinding(XamlIlHelpers.GuideFontSizeProperty()));
                // Two colors are used throughout: the normal state fills with one and draws
                // border, text and icon with the other, and the pressed state swaps fill and text
                // or icon color while the border color stays the same.
                button.SetValue(VButton.VIconNormalForegroundProperty, new ImmutableSolidColorBrush(4282627803U), BindingPriority.Template);
                button.Bind(VButton.VIconOneHeightProperty, CreateBinding(XamlIlHelpers.GuideIconHeightProperty()));
                button.SetValue(VButton.VIconOneHorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                // The margin arrives as a string and the converter turns it into a Thickness for
                // the icon.
                button.Bind(VButton.VIconOneMarginProperty, CreateBinding(XamlIlHelpers.GuideIconMarginProperty(), ConvertersGuia.StringToThicknessConverter));
                button.SetValue(VButton.VIconOneVerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                button.Bind(VButton.VIconOneWidthProperty, CreateBinding(XamlIlHelpers.GuideIconWidthProperty()));
                button.SetValue(VButton.VIconPressedForegroundProperty, new ImmutableSolidColorBrush(4279242768U), BindingPriority.Template);
                button.SetValue(VButton.VNormalBackgroundProperty, new ImmutableSolidColorBrush(4279242768U), BindingPriority.Template);
                button.SetValue(VButton.VNormalBorderBrushProperty, new ImmutableSolidColorBrush(4282627803U), BindingPriority.Template);
                button.SetValue(VButton.VNormalForegroundProperty, new ImmutableSolidColorBrush(4282627803U), BindingPriority.Template);
                // The same icon source feeds the normal and pressed icons, so pressing changes
                // only the icon color, not its shape.
                button.Bind(VButton.VNormalIconOneProperty, CreateBinding(XamlIlHelpers.GuideIconProperty(), ConvertersGuia.StringToGeometryConverter));
                button.SetValue(VButton.VPressedBackgroundProperty, new ImmutableSolidColorBrush(4282627803U), BindingPriority.Template);
                button.SetValue(VButton.VPressedBorderBrushProperty, new ImmutableSolidColorBrush(4282627803U), BindingPriority.Template);
                button.SetValue(VButton.VPressedForegroundProperty, new ImmutableSolidColorBrush(4279242768U), BindingPriority.Template);
                button.Bind(VButton.VPressedIconOneProperty, CreateBinding(XamlIlHelpers.GuideIconProperty(), ConvertersGuia.StringToGeometryConverter));
                button.Bind(VButton.VTextProperty, CreateBinding(XamlIlHelpers.GuideTextProperty()));
                button.SetValue(VButton.VTextHorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                button.Bind(VButton.VTextMarginProperty, CreateBinding(XamlIlHelpers.GuideTextMarginProperty(), ConvertersGuia.StringToThicknessConverter));
                button.SetValue(VButton.VTextVerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                // The width matches the height of 120, which keeps the button square.
                button.SetValue(Layoutable.WidthProperty, 120.0, BindingPriority.Template);

                button.EndInit();
                // Returned as object, so callers cast it to the control type they expect.
                return button;
            }
        }
    }
}
