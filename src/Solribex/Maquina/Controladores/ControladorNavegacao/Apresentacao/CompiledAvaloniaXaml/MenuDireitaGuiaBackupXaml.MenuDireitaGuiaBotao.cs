/*
 * Builds one square button for a guide entry in the right-hand menu, mixing fixed appearance
 * values with values bound to the current data context. Fixed sizes, alignments, borders and
 * brushes are written with SetValue at template priority. Command, enabled and visible state, font
 * size, icon, text and margins are bound through CriarBinding, which wraps a single property path.
 * Icon and margin values arrive as strings and pass through ConvertersGuia converters to become
 * geometry or Thickness. All settings sit between BeginInit and EndInit on the new button.
 */
#pragma warning disable 1591, 0169, 1573, 1587

using global::System;
using global::Avalonia.Controls;
using global::Avalonia.Data;
using global::Avalonia.Data.Converters;
using global::Avalonia.Data.Core;
using global::Avalonia.Input;
using global::Avalonia.Layout;
using global::Avalonia.Markup.Xaml.MarkupExtensions;
using global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using global::Avalonia.Media.Immutable;
using global::Solribex.Apresentacao.Avalonia.Buttons;
using global::Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters;

namespace CompiledAvaloniaXaml {
    public partial class MenuDireitaGuiaBackupXaml
    {
        private partial class MenuDireitaGuiaBuilder
        {
            /// <summary>
            /// Each call returns a fresh button, typed as object.
            /// </summary>
            public static global::System.Object BuildButton(global::System.IServiceProvider serviceProvider)
            {
                var botao = new VButton();
                // Every property write below happens inside this initialization batch, which stays
                // open until EndInit.
                botao.BeginInit();

                botao.Bind(Button.CommandProperty, CriarBinding(XamlIlHelpers.GuideCommandProperty(), null));
                // Template priority ranks below local values, so anything set locally on the
                // button later overrides these fixed values.
                botao.SetValue(Layoutable.HeightProperty, 120d, BindingPriority.Template);
                botao.Bind(InputElement.IsEnabledProperty, CriarBinding(XamlIlHelpers.GuideEnabledProperty(), null));
                botao.Bind(global::Avalonia.Visual.IsVisibleProperty, CriarBinding(XamlIlHelpers.GuideVisibleProperty(), null));
                // The 3 unit border thickness and the 16 unit corner radius apply equally to all
                // four sides and corners.
                botao.SetValue(VButton.VBorderThicknessProperty, new global::Avalonia.Thickness(3d, 3d, 3d, 3d), BindingPriority.Template);
                botao.SetValue(VButton.VCornerRadiusProperty, new global::Avalonia.CornerRadius(16d, 16d, 16d, 16d), BindingPriority.Template);
                botao.Bind(VButton.VFontSizeProperty, CriarBinding(XamlIlHelpers.GuideFontSizeProperty(), null));
                botao.SetValue(VButton.VIconNormalForegroundProperty, new ImmutableSolidColorBrush(4282627803u), BindingPriority.Template);
                botao.Bind(VButton.VIconOneHeightProperty, CriarBinding(XamlIlHelpers.GuideIconHeightProperty(), null));
                botao.SetValue(VButton.VIconOneHorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                // The margin reaches the button as a string, and the converter turns it into a
                // Thickness.
                botao.Bind(VButton.VIconOneMarginProperty, CriarBinding(XamlIlHelpers.GuideIconMarginProperty(), ConvertersGuia.StringToThicknessConverter));
                botao.SetValue(VButton.VIconOneVerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                botao.Bind(VButton.VIconOneWidthProperty, CriarBinding(XamlIlHelpers.GuideIconWidthProperty(), null));
                // The two brush values swap between states: the pressed icon, normal background
                // and pressed text use one value, while the normal icon, normal text, border and
                // pressed background use the other, so pressing inverts the colors.
                botao.SetValue(VButton.VIconPressedForegroundProperty, new ImmutableSolidColorBrush(4279242768u), BindingPriority.Template);
                botao.SetValue(VButton.VNormalBackgroundProperty, new ImmutableSolidColorBrush(4279242768u), BindingPriority.Template);
                botao.SetValue(VButton.VNormalBorderBrushProperty, new ImmutableSolidColorBrush(4282627803u), BindingPriority.Template);
                botao.SetValue(VButton.VNormalForegroundProperty, new ImmutableSolidColorBrush(4282627803u), BindingPriority.Template);
                // The same source property feeds both the normal and the pressed icon, so pressing
                // changes only the icon's brush, not its shape.
                botao.Bind(VButton.VNormalIconOneProperty, CriarBinding(XamlIlHelpers.GuideIconProperty(), ConvertersGuia.StringToGeometryConverter));
                botao.SetValue(VButton.VPressedBackgroundProperty, new ImmutableSolidColorBrush(4282627803u), BindingPriority.Template);
                botao.SetValue(VButton.VPressedBorderBrushProperty, new ImmutableSolidColorBrush(4282627803u), BindingPriority.Template);
                botao.SetValue(VButton.VPressedForegroundProperty, new ImmutableSolidColorBrush(4279242768u), BindingPriority.Template);
                botao.Bind(VButton.VPressedIconOneProperty, CriarBinding(XamlIlHelpers.GuideIconProperty(), ConvertersGuia.StringToGeometryConverter));
                botao.Bind(VButton.VTextProperty, CriarBinding(XamlIlHelpers.GuideTextProperty(), null));
                botao.SetValue(VButton.VTextHorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                botao.Bind(VButton.VTextMarginProperty, CriarBinding(XamlIlHelpers.GuideTextMarginProperty(), ConvertersGuia.StringToThicknessConverter));
                botao.SetValue(VButton.VTextVerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                // With the height of 120 set earlier, this makes the button 120 by 120.
                botao.SetValue(Layoutable.WidthProperty, 120d, BindingPriority.Template);

                botao.EndInit();
                return botao;
            }

            /// <summary>
            /// Builds a one-step compiled path from the given property, with an optional converter.
            /// </summary>
            private static CompiledBindingExtension CriarBinding(IPropertyInfo propriedade, IValueConverter conversor)
            {
                // The INPC accessor reads the property and refreshes the target when the source
                // raises PropertyChanged.
                var binding = new CompiledBindingExtension(new CompiledBindingPathBuilder()
                    .Property(propriedade, PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                    .Build());
                // A null converter leaves the binding's Converter unset, so the source value is
                // passed through as is.
                if (conversor != null)
                {
                    binding.Converter = conversor;
                }
                return binding;
            }
        }
    }
}
