/*
 * Builds the popup for managing saved lines: a 720×600 panel with a header, a scrollable list and
 * a row of action buttons. Almost every binding climbs to the nearest MenuDireitaGuia visual
 * ancestor, so the returned tree only gets its data once it sits under one. The close button also
 * needs a DialogHost ancestor. The header checkbox writes MenuDireitaGuia.ExibirLinhasOcultas both
 * ways, and that one flag drives three things: which list items are visible, whether the hide or
 * the show button appears, and nothing else changes. The name scope holds the checkbox and the
 * list box, so the buttons' enabled bindings can find the list by name.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.CheckBoxes;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao;

namespace CompiledAvaloniaXaml
{
    public partial class MenuDireitaGuiaBackupXaml
    {
        private partial class MenuDireitaGuiaBuilder
        {
            /// <summary>
            /// Returns the root Border as object. Each call builds a fresh tree with its own name
            /// scope, so two popups never share named elements. serviceProvider is not read here
            /// and is only passed on to the items panel and item template builders.
            /// </summary>
            public static object BuildPopupGerenciarAb(IServiceProvider serviceProvider)
            {
                // Only ExibirLinhasOcultasCheckBox and BoxLinhasGuardadas are registered in this
                // scope.
                var nameScope = new NameScope();

                // The fixed 720×600 size is the whole popup, so the row heights below are shares
                // of 600 minus the grid's vertical margins.
                var root = new Border
                {
                    Background = new ImmutableSolidColorBrush(4278190080u),
                    CornerRadius = new CornerRadius(20, 20, 20, 20),
                    Height = 600,
                    Width = 720
                };
                // Attaching the scope to root lets ElementName lookups from inside this tree
                // resolve against it rather than an outer scope.
                NameScope.SetNameScope(root, nameScope);

                // The 30 top and bottom margins leave 600 − 60 = 540 of height for the three star
                // rows.
                var layout = new Grid
                {
                    Margin = new Thickness(60, 30, 60, 30)
                };
                // Star weights 0.15, 0.85 and 0.2 total 1.2, so with 540 available the rows get
                // 540·0.15/1.2 = 67.5, 382.5 and 90.
                layout.RowDefinitions.Add(new RowDefinition(0.15, GridUnitType.Star));
                layout.RowDefinitions.Add(new RowDefinition(0.85, GridUnitType.Star));
                layout.RowDefinitions.Add(new RowDefinition(0.2, GridUnitType.Star));
                // Children are added to each panel as soon as the panel exists. Grid.SetRow then
                // places each child in its row.
                root.Child = layout;

                // Header: title and the toggle for hidden lines
                var header = new Grid();
                // The title border and the checkbox border share one cell, told apart only by
                // their horizontal alignment (left text, right toggle).
                layout.Children.Add(header);
                // Row 0 is the 67.5-high header row, into which the 64-high title border fits.
                Grid.SetRow(header, 0);

                // Only the bottom edge has thickness 2, so the gradient brush shows as an
                // underline. StartPoint and EndPoint are relative, so the gradient spans left to
                // right across the border's width.
                var titleBorder = new Border
                {
                    BorderThickness = new Thickness(0, 0, 0, 2),
                    Height = 64,
                    VerticalAlignment = VerticalAlignment.Bottom,
                    BorderBrush = new LinearGradientBrush
                    {
                        EndPoint = new RelativePoint(1, 0.03, RelativeUnit.Relative),
                        StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
                        GradientStops =
                        {
                            new GradientStop(Color.FromUInt32(16777215u), 0),
                            new GradientStop(Color.FromUInt32(4284343551u), 1)
                        }
                    }
                };
                header.Children.Add(titleBorder);

                // StringsNavegacao.Selecionar is read once at build time, not bound, so a later
                // change to it does not update this text.
                titleBorder.Child = new TextBlock
                {
                    Background = new ImmutableSolidColorBrush(16777215u),
                    FontSize = 32,
                    Foreground = new ImmutableSolidColorBrush(4284343551u),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    Text = StringsNavegacao.Selecionar,
                    VerticalAlignment = VerticalAlignment.Center
                };

                // The 10 bottom margin lifts the toggle off the title underline while it keeps
                // bottom alignment with it.
                var toggleBorder = new Border
                {
                    Background = new ImmutableSolidColorBrush(16777215u),
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Margin = new Thickness(0, 0, 0, 10),
                    VerticalAlignment = VerticalAlignment.Bottom
                };
                header.Children.Add(toggleBorder);

                // Properties are set after the checkbox is attached to toggleBorder. Resource
                // bindings are created at that point.
                var checkBox = new VCheckBoxWithText
                {
                    BorderThickness = new Thickness(3, 3, 3, 3),
                    CornerRadius = new CornerRadius(5, 5, 5, 5),
                    HorizontalAlignment = HorizontalAlignment.Right
                };
                toggleBorder.Child = checkBox;
                checkBox.VBackground = new ImmutableSolidColorBrush(16777215u);
                checkBox.VCheckBoxHeight = 40;
                // GetResourceObservable keeps VCheckBoxIcon tracking the "IconCheck" resource from
                // the checkbox's position in the tree, so the value arrives, and follows changes,
                // once the tree is attached where that key resolves.
                checkBox.Bind(VCheckBoxWithText.VCheckBoxIconProperty, checkBox.GetResourceObservable("IconCheck"));
                checkBox.VCheckBoxMargin = new Thickness(0, 0, 11, 0);
                // Same resource-tracking pattern for the checkbox theme under the "VCheckBox" key.
                checkBox.Bind(VCheckBoxWithText.VCheckBoxThemeProperty, checkBox.GetResourceObservable("VCheckBox"));
                checkBox.VCheckBoxWidth = 40;
                checkBox.VCheckedCheckBoxBackground = new ImmutableSolidColorBrush(4282627803u);
                checkBox.VCheckedCheckBoxBorderBrush = new ImmutableSolidColorBrush(4282627803u);
                checkBox.VCheckedCheckBoxBorderThickness = new Thickness(1, 1, 1, 1);
                checkBox.VCheckedCheckBoxCornerRadius = new CornerRadius(4, 4, 4, 4);
                checkBox.VCheckedCheckIconForeground = new ImmutableSolidColorBrush(4278190080u);
                checkBox.VCheckedIconHeight = 29;
                checkBox.VCheckedIconWidth = 36;
                // TwoWay means ticking the box sets ExibirLinhasOcultas on the ancestor
                // MenuDireitaGuia, and a change to that property from code re-ticks the box. The
                // item filter and the hide and show buttons all read this same property.
                checkBox.Bind(VCheckBoxWithText.VIsCheckedProperty, new CompiledBindingExtension(
                    new CompiledBindingPathBuilder()
                        .VisualAncestor(typeof(MenuDireitaGuia), 0)
                        .Property(MenuDireitaGuia.ExibirLinhasOcultasProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Build())
                {
                    Mode = BindingMode.TwoWay
                });
                checkBox.VMainText = StringsNavegacao.ExibirOcultas;
                checkBox.VMainTextFontSize = 30;
                checkBox.VMainTextFontWeight = FontWeight.Normal;
                checkBox.VMainTextForeground = new ImmutableSolidColorBrush(uint.MaxValue);
                checkBox.VMainTextMargin = new Thickness(0, 0, 0, 0);
                checkBox.VPointeroverUncheckedCheckBoxBorderBrush = new ImmutableSolidColorBrush(4282627803u);
                checkBox.VPointeroverUncheckedCheckBoxBorderThickness = new Thickness(4, 4, 4, 4);
                checkBox.VUncheckedCheckBoxBackground = new ImmutableSolidColorBrush(16777215u);
                checkBox.VUncheckedCheckBoxBorderBrush = new ImmutableSolidColorBrush(4284343551u);
                checkBox.VUncheckedCheckBoxBorderThickness = new Thickness(3, 3, 3, 3);
                checkBox.VerticalAlignment = VerticalAlignment.Bottom;
                checkBox.Name = "ExibirLinhasOcultasCheckBox";
                // The name passed to Register must match the Name set just above, or lookups by
                // name find nothing.
                nameScope.Register("ExibirLinhasOcultasCheckBox", checkBox);

                // Saved lines list
                var listBorder = new Border
                {
                    BorderBrush = new ImmutableSolidColorBrush(4284343551u),
                    BorderThickness = new Thickness(2, 2, 2, 2),
                    CornerRadius = new CornerRadius(10, 10, 10, 10),
                    Margin = new Thickness(0, 10, 0, 0)
                };
                // Row 1 holds the list. Its 10 top margin and 2 border thickness come out of the
                // 382.5 row share.
                layout.Children.Add(listBorder);
                Grid.SetRow(listBorder, 1);

                // A fixed Height of 340 bounds the viewer, so a long list scrolls here instead of
                // stretching the row.
                var scrollViewer = new ScrollViewer
                {
                    Height = 340,
                    Padding = new Thickness(5, 5, 5, 5)
                };
                listBorder.Child = scrollViewer;

                var listBox = new ListBox
                {
                    Background = new ImmutableSolidColorBrush(16777215u)
                };
                scrollViewer.Content = listBox;
                // ItemsSource follows ModeloControladorVeiculo → ControladorNavegacao →
                // BoxLinhasGuardadas. The first step is an Avalonia property and the next two use
                // property-change notification, so replacing any object along the path refreshes
                // the list.
                listBox.Bind(ItemsControl.ItemsSourceProperty, new CompiledBindingExtension(
                    new CompiledBindingPathBuilder()
                        .VisualAncestor(typeof(MenuDireitaGuia), 0)
                        .Property(MenuDireitaGuia.ModeloControladorVeiculoProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Property(XamlIlHelpers.ControladorNavegacaoPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Property(XamlIlHelpers.BoxLinhasGuardadasPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build()));
                // SelectedItem is tied to ModeloControladorVeiculo.CurvaSelecionada, so choosing a
                // row is how the view model learns which saved line the buttons act on.
                listBox.Bind(SelectingItemsControl.SelectedItemProperty, new CompiledBindingExtension(
                    new CompiledBindingPathBuilder()
                        .VisualAncestor(typeof(MenuDireitaGuia), 0)
                        .Property(MenuDireitaGuia.ModeloControladorVeiculoProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Property(XamlIlHelpers.CurvaSelecionadaPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build()));
                // With Toggle, clicking an already selected item deselects it, so SelectedIndex
                // can return to no selection without another control.
                listBox.SelectionMode = SelectionMode.Toggle;
                // This name is what CreateRowActionEnabledBinding looks up through ElementName, so
                // it must stay in step with the string used there.
                listBox.Name = "BoxLinhasGuardadas";
                nameScope.Register("BoxLinhasGuardadas", listBox);

                // These styles only reach Borders with class LinhaItemBorder and TextBlocks with
                // class TextItemBorder inside list items. The item template must put those classes
                // on its elements for any of the colouring to apply.
                listBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>().Descendant().OfType<Border>().Class("LinhaItemBorder"))
                {
                    Setters = { new Setter(Border.BackgroundProperty, new ImmutableSolidColorBrush(4281479730u)) }
                });
                // The :selected variant comes after the plain one. Later matching styles win in
                // Avalonia, so a selected item takes this background over the one above.
                listBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>().Class(":selected").Descendant().OfType<Border>().Class("LinhaItemBorder"))
                {
                    Setters = { new Setter(Border.BackgroundProperty, new ImmutableSolidColorBrush(4282627803u)) }
                });
                listBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>().Descendant().OfType<TextBlock>().Class("TextItemBorder"))
                {
                    Setters = { new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(uint.MaxValue)) }
                });
                // Selected-item text gets its own foreground, paired with the selected border
                // background above, so the text colour changes together with the row highlight.
                listBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>().Class(":selected").Descendant().OfType<TextBlock>().Class("TextItemBorder"))
                {
                    Setters = { new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(4278190080u)) }
                });
                // Three setters give the item's PART_ContentPresenter the same brush as the list
                // background for pointer-over, selected, and both together. This stops the base
                // ListBoxItem theme from painting its own highlight, so only the LinhaItemBorder
                // colours show state.
                listBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>().Class(":pointerover").Template().OfType<ContentPresenter>().Name("PART_ContentPresenter"))
                {
                    Setters = { new Setter(ContentPresenter.BackgroundProperty, new ImmutableSolidColorBrush(16777215u)) }
                });
                listBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>().Class(":selected").Template().OfType<ContentPresenter>().Name("PART_ContentPresenter"))
                {
                    Setters = { new Setter(ContentPresenter.BackgroundProperty, new ImmutableSolidColorBrush(16777215u)) }
                });
                listBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>().Class(":selected").Class(":pointerover").Template().OfType<ContentPresenter>().Name("PART_ContentPresenter"))
                {
                    Setters = { new Setter(ContentPresenter.BackgroundProperty, new ImmutableSolidColorBrush(16777215u)) }
                });

                // An item is shown when its visibility agrees with the "show hidden lines" toggle
                var itemVisibility = new MultiBinding
                {
                    Converter = BoolConverters.Or,
                    Bindings =
                    {
                        new MultiBinding
                        {
                            // Each inner And pairs the item's own IsVisible, read by reflection
                            // from the item's data context, with the toggle state. Trace:
                            // IsVisible true, toggle off → first And true → shown; IsVisible true,
                            // toggle on → both false → hidden; IsVisible false, toggle on → second
                            // And true → shown. The list shows either the visible lines or the
                            // hidden ones, never both at once.
                            Converter = BoolConverters.And,
                            Bindings =
                            {
                                new ReflectionBinding { Path = "IsVisible" },
                                new CompiledBindingExtension
                                {
                                    Path = new CompiledBindingPathBuilder()
                                        .Not()
                                        .VisualAncestor(typeof(MenuDireitaGuia), 0)
                                        .Property(MenuDireitaGuia.ExibirLinhasOcultasProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                                        .Build()
                                }
                            }
                        },
                        new MultiBinding
                        {
                            Converter = BoolConverters.And,
                            Bindings =
                            {
                                new ReflectionBinding { Path = "!IsVisible" },
                                new CompiledBindingExtension
                                {
                                    Path = new CompiledBindingPathBuilder()
                                        .VisualAncestor(typeof(MenuDireitaGuia), 0)
                                        .Property(MenuDireitaGuia.ExibirLinhasOcultasProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                                        .Build()
                                }
                            }
                        }
                    }
                };

                // BasedOn pulls the application's existing ListBoxItem theme, so the item keeps
                // its normal template and only IsVisible is added. When Application.Current is
                // null or has no such resource, BasedOn stays null.
                var itemTheme = new ControlTheme(typeof(ListBoxItem))
                {
                    BasedOn = (ControlTheme?)Application.Current?.FindResource(typeof(ListBoxItem))
                };
                // Putting the visibility binding in the container theme applies it to every
                // generated ListBoxItem, evaluated against that item's own data.
                itemTheme.Setters.Add(new Setter(Visual.IsVisibleProperty, itemVisibility));
                listBox.ItemContainerTheme = itemTheme;

                // The template delegates run each time a panel or item container needs content, so
                // each call to the builders yields a separate instance.
                listBox.ItemsPanel = new FuncTemplate<Panel>(() => (Panel)BuildLinhasItemsPanel(serviceProvider));
                // The item and scope arguments are ignored. The built control gets its data
                // through the container's DataContext instead.
                listBox.ItemTemplate = new FuncDataTemplate<object>((item, scope) => (Control)BuildLinhaItemTemplate(serviceProvider));

                // Action buttons
                var buttons = new StackPanel
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Orientation = Orientation.Horizontal,
                    Spacing = 20,
                    VerticalAlignment = VerticalAlignment.Bottom
                };
                // Row 2 (90 high) holds the buttons, bottom-aligned and centred, with 20 between
                // each.
                layout.Children.Add(buttons);
                Grid.SetRow(buttons, 2);

                // Enabled while the selected line allows the action and a list index is selected
                MultiBinding CreateRowActionEnabledBinding() => new MultiBinding
                {
                    Converter = BoolConverters.And,
                    Bindings =
                    {
                        new CompiledBindingExtension
                        {
                            // First operand: enabled only while
                            // ModeloControladorDados.GravandoLinha is false. Second operand: the
                            // list's SelectedIndex run through IndexSelectedToBoolConverter. The
                            // list is found by ElementName "BoxLinhasGuardadas" in this popup's
                            // nameScope. Both must be true. Each call builds a separate
                            // MultiBinding for one of the three buttons below.
                            Path = new CompiledBindingPathBuilder()
                                .Not()
                                .VisualAncestor(typeof(MenuDireitaGuia), 0)
                                .Property(MenuDireitaGuia.ModeloControladorVeiculoProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                                .Property(XamlIlHelpers.ModeloControladorDadosPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                                .Property(XamlIlHelpers.GravandoLinhaPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                                .Build()
                        },
                        new CompiledBindingExtension
                        {
                            Converter = ConvertersGuia.IndexSelectedToBoolConverter,
                            Path = new CompiledBindingPathBuilder()
                                .VisualAncestor(typeof(MenuDireitaGuia), 0)
                                .ElementName(nameScope, "BoxLinhasGuardadas")
                                .Property(SelectingItemsControl.SelectedIndexProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                                .Build()
                        }
                    }
                };

                // Close does not use the row-action binding, so it stays enabled while a line is
                // being recorded or when nothing is selected.
                var closeButton = new VButton();
                buttons.Children.Add(closeButton);
                closeButton.Classes.Add("Navegacao");
                // The command comes from the nearest DialogHost ancestor's CloseDialogCommand.
                // Without such an ancestor the button has no command.
                closeButton.Bind(Button.CommandProperty, new CompiledBindingExtension(
                    new CompiledBindingPathBuilder()
                        .VisualAncestor(typeof(DialogHost), 0)
                        .Property(DialogHost.CloseDialogCommandProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Build()));
                closeButton.HorizontalAlignment = HorizontalAlignment.Center;
                closeButton.Margin = new Thickness(0, 0, 0, 0);
                closeButton.VFontWeight = FontWeight.Normal;
                closeButton.VText = StringsNavegacao.Fechar;
                closeButton.Width = 172;

                var hideButton = new VButton();
                buttons.Children.Add(hideButton);
                hideButton.Classes.Add("Navegacao");
                // ComandoApagarLinha is resolved by name through reflection on the MenuDireitaGuia
                // ancestor, so renaming that property there leaves this binding without a command.
                hideButton.Bind(Button.CommandProperty, new ReflectionBinding
                {
                    Path = "ComandoApagarLinha",
                    RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(MenuDireitaGuia) }
                });
                hideButton.HorizontalAlignment = HorizontalAlignment.Center;
                // Visible only while ExibirLinhasOcultas is false, which is when the list shows
                // the visible lines. This button and the show button never appear together.
                hideButton.Bind(Visual.IsVisibleProperty, new CompiledBindingExtension(
                    new CompiledBindingPathBuilder()
                        .Not()
                        .VisualAncestor(typeof(MenuDireitaGuia), 0)
                        .Property(MenuDireitaGuia.ExibirLinhasOcultasProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Build()));
                hideButton.Margin = new Thickness(0, 0, 0, 0);
                hideButton.VBorderThickness = new Thickness(0, 0, 0, 0);
                hideButton.VFontWeight = FontWeight.Normal;
                hideButton.VNormalBackground = new ImmutableSolidColorBrush(4293002771u);
                hideButton.VNormalForeground = new ImmutableSolidColorBrush(uint.MaxValue);
                hideButton.VPressedBackground = new ImmutableSolidColorBrush(4289014314u);
                hideButton.VPressedForeground = new ImmutableSolidColorBrush(uint.MaxValue);
                hideButton.VText = StringsNavegacao.Ocultar;
                hideButton.Width = 172;
                // Enabled per CreateRowActionEnabledBinding: nothing recording and an index
                // selected in BoxLinhasGuardadas.
                hideButton.Bind(InputElement.IsEnabledProperty, CreateRowActionEnabledBinding());

                var showButton = new VButton();
                buttons.Children.Add(showButton);
                showButton.Classes.Add("Navegacao");
                // Show and load bind the same ComandoCarregarLinha command. The string
                // CommandParameter ("True" here, "False" on load) is the only thing telling the
                // two calls apart.
                showButton.Bind(Button.CommandProperty, new ReflectionBinding
                {
                    Path = "ComandoCarregarLinha",
                    RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(MenuDireitaGuia) }
                });
                showButton.CommandParameter = "True";
                showButton.HorizontalAlignment = HorizontalAlignment.Center;
                // The opposite of the hide button: visible only while ExibirLinhasOcultas is true,
                // which is when the list shows the hidden lines.
                showButton.Bind(Visual.IsVisibleProperty, new CompiledBindingExtension(
                    new CompiledBindingPathBuilder()
                        .VisualAncestor(typeof(MenuDireitaGuia), 0)
                        .Property(MenuDireitaGuia.ExibirLinhasOcultasProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Build()));
                showButton.Margin = new Thickness(0, 0, 0, 0);
                showButton.VBorderThickness = new Thickness(0, 0, 0, 0);
                showButton.VFontWeight = FontWeight.Normal;
                showButton.VNormalBackground = new ImmutableSolidColorBrush(4293002771u);
                showButton.VNormalForeground = new ImmutableSolidColorBrush(uint.MaxValue);
                showButton.VPressedBackground = new ImmutableSolidColorBrush(4289014314u);
                showButton.VPressedForeground = new ImmutableSolidColorBrush(uint.MaxValue);
                showButton.VText = StringsNavegacao.Mostrar;
                showButton.Width = 172;
                // Same enabling rule as the hide button, from its own MultiBinding instance.
                showButton.Bind(InputElement.IsEnabledProperty, CreateRowActionEnabledBinding());

                // The load button has no IsVisible binding, so it shows in both toggle states,
                // next to whichever of hide or show is visible.
                var loadButton = new VButton();
                buttons.Children.Add(loadButton);
                loadButton.Classes.Add("Navegacao");
                loadButton.Bind(Button.CommandProperty, new ReflectionBinding
                {
                    Path = "ComandoCarregarLinha",
                    RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(MenuDireitaGuia) }
                });
                // The parameter is the string "False", not a bool. The command on MenuDireitaGuia
                // receives it as given.
                loadButton.CommandParameter = "False";
                loadButton.HorizontalAlignment = HorizontalAlignment.Center;
                loadButton.Margin = new Thickness(0, 0, 0, 0);
                loadButton.VFontWeight = FontWeight.Normal;
                loadButton.VNormalBackground = new ImmutableSolidColorBrush(4282627803u);
                loadButton.VNormalBorderBrush = new ImmutableSolidColorBrush(4282627803u);
                loadButton.VNormalForeground = new ImmutableSolidColorBrush(4278190080u);
                loadButton.VPressedBackground = new ImmutableSolidColorBrush(4278190080u);
                loadButton.VPressedBorderBrush = new ImmutableSolidColorBrush(4282627803u);
                loadButton.VPressedForeground = new ImmutableSolidColorBrush(4282627803u);
                loadButton.VText = StringsNavegacao.Carregar;
                loadButton.Width = 172;
                // The third use of the shared rule. All three row actions switch on and off
                // together.
                loadButton.Bind(InputElement.IsEnabledProperty, CreateRowActionEnabledBinding());

                // Complete is called after both names are registered, so the scope is finished
                // before the tree is handed back. The ElementName lookup in the enabled bindings
                // then resolves against a finished scope.
                nameScope.Complete();
                return root;
            }
        }
    }
}
