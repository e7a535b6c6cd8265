/*
 * Builds the popup for choosing the border position. It is a fixed-size panel holding a title, a
 * three-part instruction sentence, a picture, a dashed-line diagram around the word "Implemento",
 * three choice buttons and a Cancelar/Criar pair. The three choice buttons are created first as
 * locals, so the same instances can be placed in the layout and then registered by name. Their
 * checked state and the Criar command come from reflection bindings to a MenuDireitaGuia ancestor,
 * while Cancelar binds to the nearest DialogHost's close command, so the returned grid only works
 * once it sits inside both. The method keeps no state, and each call builds a whole new tree.
 */
namespace CompiledAvaloniaXaml
{
    public partial class MenuDireitaGuiaBackupXaml
    {
        private partial class MenuDireitaGuiaBuilder
        {
            /// <summary>
            /// Returns the root Grid typed as object. The service provider feeds every
            /// markup-extension ProvideValue call below and also supplies the optional name scope.
            /// Nothing is cached between calls, so each call allocates fresh controls, brushes and
            /// a freshly decoded bitmap.
            /// </summary>
            public static object BuildPopupBufferBordadura(global::System.IServiceProvider serviceProvider)
            {
                // Uses the null-conditional operator and an "as" cast, so a null provider, a
                // missing service or a service of another type all leave nameScope null. The
                // registrations at the end are then skipped instead of throwing.
                var nameScope = serviceProvider?.GetService(typeof(Avalonia.Controls.INameScope)) as Avalonia.Controls.INameScope;

                // Left choice: column 0, pinned to the left of its cell. The three choice buttons
                // are identical except for name, column, horizontal alignment, label and
                // ConverterParameter ("-1", "0", "1" from left to right). The "!" before
                // IsCheckedProperty makes the indexer attach a binding instead of a plain value.
                // Each button binds to BufferSelecionado on the nearest MenuDireitaGuia ancestor
                // and passes it, with its own parameter, through the BoolGroupButtonConverter
                // resource. Because this is a reflection binding, the path is resolved by name at
                // runtime, and renaming that property gives no build error.
                var bordaduraEsquerda = new Solribex.Apresentacao.Avalonia.Buttons.GroupButton {
                    Name = "BordaduraEsquerda",
                    [Avalonia.Controls.Grid.ColumnProperty] = 0,
                    GroupName = "BordaduraBuffer",
                    CornerRadius = new global::Avalonia.CornerRadius(35, 35, 35, 35),
                    Height = 70,
                    HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Left,
                    [!Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty] = new Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension("BufferSelecionado") {
                        RelativeSource = new Avalonia.Data.RelativeSource(Avalonia.Data.RelativeSourceMode.FindAncestor) {
                            AncestorType = typeof(Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes.MenuDireitaGuia),
                        },
                        Converter = (Avalonia.Data.Converters.IValueConverter?)new Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("BoolGroupButtonConverter").ProvideValue(serviceProvider!),
                        ConverterParameter = "-1",
                    }.ProvideValue(serviceProvider!),
                    VBorderThickness = new global::Avalonia.Thickness(2, 2, 2, 2),
                    VCheckedBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803),
                    VCheckedBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803),
                    VCheckedTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080),
                    VCornerRadius = new global::Avalonia.CornerRadius(35, 35, 35, 35),
                    VFontSize = 32,
                    VNormalBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279242768),
                    VNormalBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VPointeroverBackgroundColor = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4280427815),
                    VPointeroverBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VPointeroverTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VText = "Esquerda",
                    VTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                    VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                    Width = 200,
                };

                // Middle choice: column 1, centred, parameter "0". The 860-wide border minus the
                // 71 + 71 side margin leaves 718 units, split into three star columns of about
                // 239.3 units each. A 200-wide button therefore leaves about 39.3 units of slack
                // per cell. The left, centre and right alignments push the three buttons to the
                // outer edges and to the middle of the row.
                var bordaduraCentro = new Solribex.Apresentacao.Avalonia.Buttons.GroupButton {
                    Name = "BordaduraCentro",
                    [Avalonia.Controls.Grid.ColumnProperty] = 1,
                    GroupName = "BordaduraBuffer",
                    CornerRadius = new global::Avalonia.CornerRadius(35, 35, 35, 35),
                    Height = 70,
                    HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                    [!Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty] = new Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension("BufferSelecionado") {
                        RelativeSource = new Avalonia.Data.RelativeSource(Avalonia.Data.RelativeSourceMode.FindAncestor) {
                            AncestorType = typeof(Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes.MenuDireitaGuia),
                        },
                        Converter = (Avalonia.Data.Converters.IValueConverter?)new Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("BoolGroupButtonConverter").ProvideValue(serviceProvider!),
                        ConverterParameter = "0",
                    }.ProvideValue(serviceProvider!),
                    VBorderThickness = new global::Avalonia.Thickness(2, 2, 2, 2),
                    VCheckedBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803),
                    VCheckedBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803),
                    VCheckedTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080),
                    VCornerRadius = new global::Avalonia.CornerRadius(35, 35, 35, 35),
                    VFontSize = 32,
                    VNormalBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279242768),
                    VNormalBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VPointeroverBackgroundColor = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4280427815),
                    VPointeroverBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VPointeroverTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VText = "Ao Centro",
                    VTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                    VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                    Width = 200,
                };

                // Right choice: column 2, right-aligned, parameter "1". The converter resource is
                // looked up again for each button, and the direct cast to IValueConverter means a
                // resource under that key of another type throws while the popup is being built.
                // Corner radius 35 on a height of 70 is half the height, so the ends are fully
                // round. The checked background and checked border share one colour value, so the
                // outline blends into the fill only when checked.
                var bordaduraDireita = new Solribex.Apresentacao.Avalonia.Buttons.GroupButton {
                    Name = "BordaduraDireita",
                    [Avalonia.Controls.Grid.ColumnProperty] = 2,
                    GroupName = "BordaduraBuffer",
                    CornerRadius = new global::Avalonia.CornerRadius(35, 35, 35, 35),
                    Height = 70,
                    HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right,
                    [!Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty] = new Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension("BufferSelecionado") {
                        RelativeSource = new Avalonia.Data.RelativeSource(Avalonia.Data.RelativeSourceMode.FindAncestor) {
                            AncestorType = typeof(Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes.MenuDireitaGuia),
                        },
                        Converter = (Avalonia.Data.Converters.IValueConverter?)new Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("BoolGroupButtonConverter").ProvideValue(serviceProvider!),
                        ConverterParameter = "1",
                    }.ProvideValue(serviceProvider!),
                    VBorderThickness = new global::Avalonia.Thickness(2, 2, 2, 2),
                    VCheckedBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803),
                    VCheckedBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803),
                    VCheckedTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080),
                    VCornerRadius = new global::Avalonia.CornerRadius(35, 35, 35, 35),
                    VFontSize = 32,
                    VNormalBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279242768),
                    VNormalBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VPointeroverBackgroundColor = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4280427815),
                    VPointeroverBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VPointeroverTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VText = "Direita",
                    VTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255),
                    VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                    VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                    Width = 200,
                };

                // Root of the popup. The named Grid holds one fixed 860 by 600 Border with 12-unit
                // corners. The Border's background uses the same colour value as the choice
                // buttons' normal background, so unchecked buttons show mainly through their
                // borders and text.
                var popupBufferBordadura = new Avalonia.Controls.Grid {
                    Name = "PopupBufferBordadura",
                    Children = {
                        new Avalonia.Controls.Border {
                            // Vertical content of the panel, in this order: title, sentence,
                            // picture, diagram, choice row, action row. The 71-unit side margins
                            // set the 718-unit width that both three-column grids below divide.
                            // Row spacing comes only from each row's own margins, since the
                            // StackPanel adds none: 24 above and below the title, 24 below the
                            // sentence, 25 above each three-column grid and 40 above the action
                            // buttons.
                            Child = new Avalonia.Controls.StackPanel {
                                Margin = new global::Avalonia.Thickness(71, 0, 71, 0),
                                Children = {
                                    new Avalonia.Controls.TextBlock {
                                        // Title row, centred on its own. Its 24-unit top and
                                        // bottom margins separate it from the panel's top edge and
                                        // from the sentence.
                                        FontSize = 36,
                                        FontWeight = global::Avalonia.Media.FontWeight.SemiBold,
                                        Text = "Iniciar Bordadura!",
                                        HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                                        Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                                        Margin = new global::Avalonia.Thickness(0, 24, 0, 24),
                                    },
                                    new Avalonia.Controls.StackPanel {
                                        HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                                        Orientation = global::Avalonia.Layout.Orientation.Horizontal,
                                        Margin = new global::Avalonia.Thickness(0, 0, 0, 24),
                                        Children = {
                                            new Avalonia.Controls.TextBlock {
                                                // The instruction sentence is split across three
                                                // horizontal TextBlocks so that only the middle
                                                // phrase, "posição do limite ", gets a different
                                                // foreground. The trailing spaces inside the first
                                                // two strings are what separate the words, because a
                                                // horizontal StackPanel inserts no gaps. The 95 by
                                                // 144 picture after this row is opened through
                                                // AssetLoader and decoded into a new Bitmap during
                                                // every build call.
                                                FontSize = 24,
                                                FontWeight = global::Avalonia.Media.FontWeight.Light,
                                                Text = "Defina a ",
                                                Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                                            },
                                            new Avalonia.Controls.TextBlock {
                                                FontSize = 24,
                                                FontWeight = global::Avalonia.Media.FontWeight.Light,
                                                Text = "posição do limite ",
                                                Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4284343551),
                                            },
                                            new Avalonia.Controls.TextBlock {
                                                FontSize = 24,
                                                FontWeight = global::Avalonia.Media.FontWeight.Light,
                                                Text = "em relação ao implemento",
                                                Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                                            },
                                        },
                                    },
                                    new Avalonia.Controls.Image {
                                        Height = 144,
                                        Width = 95,
                                        Margin = new global::Avalonia.Thickness(0, 0, 0, 0),
                                        Source = new Avalonia.Media.Imaging.Bitmap(Avalonia.Platform.AssetLoader.Open(new global::System.Uri("avares://Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao/Assets/Trator.png"))),
                                    },
                                    new Avalonia.Controls.Grid {
                                        Margin = new global::Avalonia.Thickness(0, 25, 0, 0),
                                        ColumnDefinitions = new Avalonia.Controls.ColumnDefinitions {
                                            new Avalonia.Controls.ColumnDefinition(1, global::Avalonia.Controls.GridUnitType.Star),
                                            new Avalonia.Controls.ColumnDefinition(1, global::Avalonia.Controls.GridUnitType.Star),
                                            new Avalonia.Controls.ColumnDefinition(1, global::Avalonia.Controls.GridUnitType.Star),
                                        },
                                        Children = {
                                            new Avalonia.Controls.Grid {
                                                // Left half of the diagram, in column 0. This inner
                                                // grid has no column definitions, so the column 0
                                                // set on its children puts both in its single cell,
                                                // and since both are left-aligned the arrowhead
                                                // overlays the line's left end. The triangle's
                                                // vertices (0,8), (16,0) and (0,-8) make a head 16
                                                // wide and 16 tall that points right. Because the
                                                // vertices reach y = -8, its 8-unit top margin moves
                                                // it down by that amount.
                                                [Avalonia.Controls.Grid.ColumnProperty] = 0,
                                                Children = {
                                                    new Avalonia.Controls.Shapes.Line {
                                                        // A horizontal line of 224 units, just under the
                                                        // roughly 239.3-unit column width worked out for the
                                                        // choice row, so it nearly spans its cell. The dash
                                                        // array is measured in multiples of the stroke
                                                        // thickness, so {4, 4} at thickness 3 draws 12-unit
                                                        // dashes with 12-unit gaps.
                                                        [Avalonia.Controls.Grid.ColumnProperty] = 0,
                                                        StartPoint = new global::Avalonia.Point(0, 0),
                                                        EndPoint = new global::Avalonia.Point(224, 0),
                                                        HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Left,
                                                        VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                                                        Stroke = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                                                        StrokeDashArray = new Avalonia.Collections.AvaloniaList<double>(2) { 4d, 4d},
                                                        StrokeThickness = 3,
                                                    },
                                                    new Avalonia.Controls.Shapes.Polygon {
                                                        [Avalonia.Controls.Grid.ColumnProperty] = 0,
                                                        HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Left,
                                                        VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                                                        Margin = new global::Avalonia.Thickness(0, 8, 0, 0),
                                                        Points = new global::Avalonia.Point[] { new global::Avalonia.Point(0, 8), new global::Avalonia.Point(16, 0), new global::Avalonia.Point(0, -8)},
                                                        Stroke = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                                                        Fill = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                                                        StrokeThickness = 0,
                                                    },
                                                },
                                            },
                                            new Avalonia.Controls.TextBlock {
                                                [Avalonia.Controls.Grid.ColumnProperty] = 1,
                                                FontSize = 24,
                                                FontWeight = global::Avalonia.Media.FontWeight.Light,
                                                Text = "Implemento",
                                                HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                                                Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4284343551),
                                            },
                                            new Avalonia.Controls.Grid {
                                                [Avalonia.Controls.Grid.ColumnProperty] = 2,
                                                Children = {
                                                    new Avalonia.Controls.Shapes.Line {
                                                        // Mirror of the left half, for column 2. The line's
                                                        // end point is -224 and the triangle's tip is at x =
                                                        // -16, so the line runs leftwards and the arrowhead
                                                        // points left. Both are right-aligned, so the head
                                                        // sits at the cell's right edge. Changing one side's
                                                        // length, points or margins without the other makes
                                                        // the diagram uneven around "Implemento".
                                                        [Avalonia.Controls.Grid.ColumnProperty] = 0,
                                                        StartPoint = new global::Avalonia.Point(0, 0),
                                                        EndPoint = new global::Avalonia.Point(-224, 0),
                                                        HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right,
                                                        VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                                                        Stroke = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                                                        StrokeDashArray = new Avalonia.Collections.AvaloniaList<double>(2) { 4d, 4d},
                                                        StrokeThickness = 3,
                                                    },
                                                    new Avalonia.Controls.Shapes.Polygon {
                                                        [Avalonia.Controls.Grid.ColumnProperty] = 0,
                                                        HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right,
                                                        VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                                                        Margin = new global::Avalonia.Thickness(0, 8, 0, 0),
                                                        Points = new global::Avalonia.Point[] { new global::Avalonia.Point(0, 8), new global::Avalonia.Point(-16, 0), new global::Avalonia.Point(0, -8)},
                                                        Stroke = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                                                        Fill = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                                                        StrokeThickness = 0,
                                                    },
                                                },
                                            },
                                        },
                                    },
                                    new Avalonia.Controls.Grid {
                                        Margin = new global::Avalonia.Thickness(0, 25, 0, 0),
                                        ColumnDefinitions = new Avalonia.Controls.ColumnDefinitions {
                                            new Avalonia.Controls.ColumnDefinition(1, global::Avalonia.Controls.GridUnitType.Star),
                                            new Avalonia.Controls.ColumnDefinition(1, global::Avalonia.Controls.GridUnitType.Star),
                                            new Avalonia.Controls.ColumnDefinition(1, global::Avalonia.Controls.GridUnitType.Star),
                                        },
                                        Children = {
                                            bordaduraEsquerda,
                                            bordaduraCentro,
                                            bordaduraDireita,
                                        },
                                    },
                                    new Avalonia.Controls.StackPanel {
                                        HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                                        Orientation = global::Avalonia.Layout.Orientation.Horizontal,
                                        Margin = new global::Avalonia.Thickness(0, 40, 0, 0),
                                        Children = {
                                            new Solribex.Apresentacao.Avalonia.Buttons.VButton {
                                                // Cancelar uses a compiled binding with a fixed
                                                // path. VisualAncestor at level 0 takes the nearest
                                                // DialogHost up the visual tree and binds to its
                                                // CloseDialogCommand property, so the button has no
                                                // command unless the popup is shown inside a
                                                // DialogHost. Criar instead binds by name to
                                                // ComandoIniciarBordadura on the MenuDireitaGuia
                                                // ancestor, like the choice buttons. The 20-unit
                                                // inner margins on the two buttons add up to a
                                                // 40-unit gap between these 350-wide buttons.
                                                Height = 70,
                                                Margin = new global::Avalonia.Thickness(0, 0, 20, 0),
                                                [!Avalonia.Controls.Button.CommandProperty] = new Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension(
                                                    new Avalonia.Data.CompiledBindingPathBuilder()
                                                        .VisualAncestor(typeof(Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost), 0)
                                                        .Property(Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost.CloseDialogCommandProperty, Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                                                        .Build()).ProvideValue(serviceProvider!),
                                                VCornerRadius = new global::Avalonia.CornerRadius(8, 8, 8, 8),
                                                VFontSize = 32,
                                                VNormalBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4293914607),
                                                VNormalForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080),
                                                VPressedBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4290756543),
                                                VPressedForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080),
                                                VText = "Cancelar",
                                                VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                                                VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                                                Width = 350,
                                            },
                                            new Solribex.Apresentacao.Avalonia.Buttons.VButton {
                                                Height = 70,
                                                Margin = new global::Avalonia.Thickness(20, 0, 0, 0),
                                                [!Avalonia.Controls.Button.CommandProperty] = new Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension("ComandoIniciarBordadura") {
                                                    RelativeSource = new Avalonia.Data.RelativeSource(Avalonia.Data.RelativeSourceMode.FindAncestor) {
                                                        AncestorType = typeof(Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes.MenuDireitaGuia),
                                                    },
                                                }.ProvideValue(serviceProvider!),
                                                VCornerRadius = new global::Avalonia.CornerRadius(8, 8, 8, 8),
                                                VFontSize = 32,
                                                VNormalBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4284343551),
                                                VNormalForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080),
                                                VPressedBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803),
                                                VPressedForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080),
                                                VText = "Criar",
                                                VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                                                VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                                                Width = 350,
                                            },
                                        },
                                    },
                                },
                            },
                            CornerRadius = new global::Avalonia.CornerRadius(12, 12, 12, 12),
                            Background = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279242768),
                            Height = 600,
                            Width = 860,
                        },
                    },
                };

                // Registration runs only after the whole tree exists. Each registered string must
                // match the Name set on its control, so that lookups by name and the control's own
                // Name agree. Avalonia's NameScope rejects a different element under a name it
                // already holds, so building this popup twice into the same scope collides on
                // these four names.
                nameScope?.Register("PopupBufferBordadura", popupBufferBordadura);
                // The three choice buttons are registered so that code holding the scope can reach
                // each one by name. The Border, the texts, the diagram and the action buttons stay
                // unnamed and cannot be found this way.
                nameScope?.Register("BordaduraEsquerda", bordaduraEsquerda);
                nameScope?.Register("BordaduraCentro", bordaduraCentro);
                nameScope?.Register("BordaduraDireita", bordaduraDireita);

                // Returns the root Grid. Only once this grid sits under a MenuDireitaGuia and a
                // DialogHost can the ancestor bindings above find their sources.
                return popupBufferBordadura;
            }
        }
    }
}
