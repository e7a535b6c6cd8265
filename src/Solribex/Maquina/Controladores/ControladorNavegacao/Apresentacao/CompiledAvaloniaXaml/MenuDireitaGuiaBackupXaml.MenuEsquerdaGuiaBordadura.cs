/*
 * Builds the content of a popup as a tree of Avalonia controls: a named root Grid holding an 860
 * by 600 dark rounded Border, with a title, a three-part subtitle, an image, an "Implemento" label
 * flanked by two dashed arrows, three grouped choice buttons and two action buttons. One context,
 * created first, is shared by every local helper and is used to resolve relative sources, static
 * resources, the bitmap and the name registrations. The choice buttons and the "Criar" button bind
 * by name to members of the nearest MenuEsquerdaGuia ancestor. The "Cancelar" button binds to the
 * close-dialog command of the nearest DialogHost ancestor.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.Converters;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;

namespace CompiledAvaloniaXaml
{
    public partial class MenuDireitaGuiaBackupXaml
    {
        private partial class MenuEsquerdaGuiaBuilder
        {
            /// <summary>
            /// Returns the root Grid as object. The controls are built from scratch on every call,
            /// so each call yields a separate tree with its own bindings.
            /// </summary>
            public static object BuildPopupBufferBordadura(IServiceProvider serviceProvider)
            {
                // Every later ProvideValue call, converter call and name registration goes through
                // this one context, so it must exist before any control is built.
                var context = CreateContext(serviceProvider);

                // Each call makes a new RelativeSource that looks for the nearest ancestor of type
                // MenuEsquerdaGuia. Bindings that use it resolve only once the control sits under
                // such an ancestor in the tree.
                RelativeSource MenuAncestor() =>
                    new RelativeSourceExtension { AncestorType = typeof(MenuEsquerdaGuia) }.ProvideValue(context);

                // Shared style for the subtitle pieces and the label: light weight at size 24. The
                // uint is an ARGB colour, so 0xFFFFFFFF is opaque white.
                TextBlock CreateText(string text, uint color) => new TextBlock
                {
                    FontSize = 24,
                    FontWeight = FontWeight.Light,
                    Foreground = new ImmutableSolidColorBrush(color),
                    Text = text
                };

                var root = new Grid();
                // The root is handed to the context before any child is created, so markup
                // extensions evaluated later can see it.
                context.IntermediateRoot = root;
                root.Name = "PopupBufferBordadura";
                // Registers the root under the same name it carries, so it can be found in the
                // context's name scope. The buttons use the same scope, so names must not repeat
                // within it.
                context.AvaloniaNameScope.Register("PopupBufferBordadura", root);

                var border = new Border
                {
                    Background = new ImmutableSolidColorBrush(0xFF101010),
                    CornerRadius = new CornerRadius(12),
                    Height = 600,
                    Width = 860
                };
                root.Children.Add(border);

                // The 71 left and right margins leave 860 - 142 = 718 units of width for every row
                // below.
                var content = new StackPanel { Margin = new Thickness(71, 0, 71, 0) };
                border.Child = content;

                content.Children.Add(new TextBlock
                {
                    FontSize = 36,
                    FontWeight = FontWeight.SemiBold,
                    Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 24, 0, 24),
                    Text = "Iniciar Bordadura!"
                });

                // A horizontal row of three text runs lets the middle phrase take the accent
                // colour 0xFF5DE4FF while the outer two stay white.
                var subtitle = new StackPanel
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 0, 0, 24),
                    Orientation = Orientation.Horizontal
                };
                content.Children.Add(subtitle);
                subtitle.Children.Add(CreateText("Defina a ", 0xFFFFFFFF));
                subtitle.Children.Add(CreateText("posição do limite ", 0xFF5DE4FF));
                subtitle.Children.Add(CreateText("em relação ao implemento", 0xFFFFFFFF));

                // The image source comes from a relative path string converted through
                // BitmapTypeConverter. The context is passed as the descriptor context so the path
                // can be resolved against it.
                content.Children.Add(new Image
                {
                    Height = 144,
                    Margin = new Thickness(0),
                    Source = (IImage)new BitmapTypeConverter().ConvertFrom((ITypeDescriptorContext)context, CultureInfo.InvariantCulture, "/../Assets/Trator.png"),
                    Width = 95
                });

                // Three equal star columns. With 718 units of width, each column is about 239
                // units wide.
                var implementRow = new Grid
                {
                    ColumnDefinitions = new ColumnDefinitions("*,*,*"),
                    Margin = new Thickness(0, 25, 0, 0)
                };
                content.Children.Add(implementRow);

                // Builds one dashed arrow in the given column. The line and the head sit in the
                // same single-cell Grid, and both use the same horizontal alignment so they move
                // together.
                Grid CreateArrow(int column, HorizontalAlignment alignment, double length, double tip)
                {
                    var arrow = new Grid();
                    Grid.SetColumn(arrow, column);

                    // A dash array of 4, 4 gives 4-unit dashes with 4-unit gaps. With length 224,
                    // the line runs from (0,0) to (224,0), which fits in a column of about 239
                    // units.
                    var line = new Line
                    {
                        StartPoint = new Point(0, 0),
                        EndPoint = new Point(length, 0),
                        HorizontalAlignment = alignment,
                        Stroke = new ImmutableSolidColorBrush(0xFFFFFFFF),
                        StrokeDashArray = new AvaloniaList<double> { 4, 4 },
                        StrokeThickness = 3,
                        VerticalAlignment = VerticalAlignment.Center
                    };
                    Grid.SetColumn(line, 0);
                    arrow.Children.Add(line);

                    // The triangle's base runs from (0,8) to (0,-8) and its tip is at (tip,0), so
                    // the sign of tip sets which way it points. StrokeThickness 0 leaves only the
                    // fill.
                    var head = new Polygon
                    {
                        Fill = new ImmutableSolidColorBrush(0xFFFFFFFF),
                        HorizontalAlignment = alignment,
                        Margin = new Thickness(0, 8, 0, 0),
                        Points = new Point[] { new Point(0, 8), new Point(tip, 0), new Point(0, -8) },
                        Stroke = new ImmutableSolidColorBrush(0xFFFFFFFF),
                        StrokeThickness = 0,
                        VerticalAlignment = VerticalAlignment.Center
                    };
                    Grid.SetColumn(head, 0);
                    arrow.Children.Add(head);

                    return arrow;
                }

                // Left column: length 224 and tip 16 draw the line and the arrowhead toward
                // positive x.
                implementRow.Children.Add(CreateArrow(0, HorizontalAlignment.Left, 224, 16));

                var implementLabel = CreateText("Implemento", 0xFF5DE4FF);
                Grid.SetColumn(implementLabel, 1);
                implementLabel.HorizontalAlignment = HorizontalAlignment.Center;
                implementRow.Children.Add(implementLabel);

                // Right column: length -224 and tip -16 mirror the left arrow, so both the line
                // and the tip extend toward negative x.
                implementRow.Children.Add(CreateArrow(2, HorizontalAlignment.Right, -224, -16));

                var bufferRow = new Grid
                {
                    ColumnDefinitions = new ColumnDefinitions("*,*,*"),
                    Margin = new Thickness(0, 25, 0, 0)
                };
                content.Children.Add(bufferRow);

                // Builds one of the three choice buttons. All three share the group name
                // "BordaduraBuffer", and each gets its own parameter, caption and registered name.
                GroupButton CreateBufferButton(int column, HorizontalAlignment alignment, string parameter, string text, string name)
                {
                    var button = new GroupButton
                    {
                        CornerRadius = new CornerRadius(35),
                        GroupName = "BordaduraBuffer",
                        Height = 70,
                        HorizontalAlignment = alignment
                    };
                    Grid.SetColumn(button, column);

                    // Reflection binding: "BufferSelecionado" is looked up by name on the
                    // MenuEsquerdaGuia ancestor when the binding runs. The converter comes from
                    // the "BoolGroupButtonConverter" static resource and receives this button's
                    // parameter string.
                    var selection = new ReflectionBindingExtension("BufferSelecionado")
                    {
                        RelativeSource = MenuAncestor(),
                        Converter = (IValueConverter)new StaticResourceExtension("BoolGroupButtonConverter").ProvideValue(context),
                        ConverterParameter = parameter
                    };
                    // IsChecked of each button is derived from the same ancestor property combined
                    // with that button's own parameter, so the three buttons differ only through
                    // "-1", "0" and "1".
                    button.Bind(ToggleButton.IsCheckedProperty, selection.ProvideValue(context));

                    button.VBorderThickness = new Thickness(2);
                    button.VCheckedBackground = new ImmutableSolidColorBrush(0xFF43B6DB);
                    button.VCheckedBorderBrush = new ImmutableSolidColorBrush(0xFF43B6DB);
                    button.VCheckedTextForeground = new ImmutableSolidColorBrush(0xFF000000);
                    button.VCornerRadius = new CornerRadius(35);
                    button.VFontSize = 32;
                    button.VNormalBackground = new ImmutableSolidColorBrush(0xFF101010);
                    button.VNormalBorderBrush = new ImmutableSolidColorBrush(0xFF9DFDFF);
                    button.VPointeroverBackgroundColor = new ImmutableSolidColorBrush(0xFF222527);
                    button.VPointeroverBorderBrush = new ImmutableSolidColorBrush(0xFF9DFDFF);
                    button.VPointeroverTextForeground = new ImmutableSolidColorBrush(0xFF9DFDFF);
                    button.VText = text;
                    button.VTextForeground = new ImmutableSolidColorBrush(0xFF9DFDFF);
                    button.VTextHorizontalAlignment = HorizontalAlignment.Center;
                    button.VTextVerticalAlignment = VerticalAlignment.Center;
                    button.Width = 200;
                    button.Name = name;
                    // The names "BordaduraEsquerda", "BordaduraCentro" and "BordaduraDireita" are
                    // distinct, which keeps the three registrations from colliding in the shared
                    // scope.
                    context.AvaloniaNameScope.Register(name, button);

                    return button;
                }

                // The columns follow the parameters: -1 on the left, 0 in the centre and 1 on the
                // right. Each 200-wide button fits inside its column of about 239 units.
                bufferRow.Children.Add(CreateBufferButton(0, HorizontalAlignment.Left, "-1", "Esquerda", "BordaduraEsquerda"));
                bufferRow.Children.Add(CreateBufferButton(1, HorizontalAlignment.Center, "0", "Ao Centro", "BordaduraCentro"));
                bufferRow.Children.Add(CreateBufferButton(2, HorizontalAlignment.Right, "1", "Direita", "BordaduraDireita"));

                var actions = new StackPanel
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 40, 0, 0),
                    Orientation = Orientation.Horizontal
                };
                content.Children.Add(actions);

                var cancelButton = new VButton();
                actions.Children.Add(cancelButton);
                // Level 0 on VisualAncestor selects the nearest DialogHost above the button. Its
                // CloseDialogCommand property is read through an Avalonia property accessor.
                var closePath = new CompiledBindingPathBuilder()
                    .VisualAncestor(typeof(DialogHost), 0)
                    .Property(DialogHost.CloseDialogCommandProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                    .Build();
                // With this compiled binding, the cancel button's command is the dialog host's
                // close command, so pressing it closes the dialog without touching the menu.
                cancelButton.Bind(Button.CommandProperty, new CompiledBindingExtension(closePath).ProvideValue(context));
                cancelButton.Height = 70;
                // The right margin of 20 here and the left margin of 20 on the next button leave a
                // 40-unit gap between the two.
                cancelButton.Margin = new Thickness(0, 0, 20, 0);
                cancelButton.VCornerRadius = new CornerRadius(8);
                cancelButton.VFontSize = 32;
                cancelButton.VNormalBackground = new ImmutableSolidColorBrush(0xFFEFEFEF);
                cancelButton.VNormalForeground = new ImmutableSolidColorBrush(0xFF000000);
                cancelButton.VPressedBackground = new ImmutableSolidColorBrush(0xFFBFBFBF);
                cancelButton.VPressedForeground = new ImmutableSolidColorBrush(0xFF000000);
                cancelButton.VText = "Cancelar";
                cancelButton.VTextHorizontalAlignment = HorizontalAlignment.Center;
                cancelButton.VTextVerticalAlignment = VerticalAlignment.Center;
                cancelButton.Width = 350;

                var createButton = new VButton();
                actions.Children.Add(createButton);
                // Like the choice buttons, this is a by-name reflection binding to the
                // MenuEsquerdaGuia ancestor. Here the target is the command
                // "ComandoIniciarBordadura", which becomes the command of the "Criar" button.
                var startCommand = new ReflectionBindingExtension("ComandoIniciarBordadura")
                {
                    RelativeSource = MenuAncestor()
                };
                createButton.Bind(Button.CommandProperty, startCommand.ProvideValue(context));
                createButton.Height = 70;
                createButton.Margin = new Thickness(20, 0, 0, 0);
                createButton.VCornerRadius = new CornerRadius(8);
                createButton.VFontSize = 32;
                createButton.VNormalBackground = new ImmutableSolidColorBrush(0xFF5DE4FF);
                createButton.VNormalForeground = new ImmutableSolidColorBrush(0xFF000000);
                createButton.VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB);
                createButton.VPressedForeground = new ImmutableSolidColorBrush(0xFF000000);
                createButton.VText = "Criar";
                createButton.VTextHorizontalAlignment = HorizontalAlignment.Center;
                createButton.VTextVerticalAlignment = VerticalAlignment.Center;
                createButton.Width = 350;

                // Only the root is returned. Controls inside the tree can be reached through the
                // name registrations made on the context.
                return root;
            }
        }
    }
}
