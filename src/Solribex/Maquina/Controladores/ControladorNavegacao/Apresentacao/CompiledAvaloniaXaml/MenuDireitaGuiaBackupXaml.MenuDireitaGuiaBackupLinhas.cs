/*
 * Builds the popup for choosing stored entries: a fixed-size rounded border holding a three-row
 * grid, with a header (a title and a checkbox), a scrollable list with toggle selection, and a row
 * of three buttons. Most live values come from reflection bindings that search up the visual tree
 * for an ancestor MenuDireitaGuiaBackup or DialogHost. Those bindings only resolve once the
 * returned tree sits under such ancestors. Named controls go into the name scope supplied by the
 * service provider, or into a new scope attached to the root when none is supplied.
 * MenuDireitaGuiaBuilder supplies the list's item panel and item visuals.
 */
#pragma warning disable 1591

#nullable disable

using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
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
        private partial class MenuDireitaGuiaBackupBuilder
        {
            /// <summary>
            /// Returns the root Border typed as object. The same serviceProvider is captured by the
            /// item panel and item template factories below, so every realized item is built with
            /// the provider that built this popup.
            /// </summary>
            public static object BuildPopupGerenciarAb(IServiceProvider serviceProvider)
            {
                // With a null serviceProvider the null-conditional yields null, which falls
                // through to the new-scope branch below instead of failing.
                INameScope nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope;

                var root = new Border
                {
                    Background = new ImmutableSolidColorBrush(4278190080u),
                    CornerRadius = new CornerRadius(20, 20, 20, 20),
                    Height = 600,
                    Width = 720
                };
                // The root owns a scope only when the caller gave none. Otherwise both names
                // registered below share the caller's scope with whatever else was registered
                // there.
                if (nameScope == null)
                {
                    nameScope = new NameScope();
                    NameScope.SetNameScope(root, nameScope);
                }

                // Star rows are proportional, so the weights need not add to 1. With the 600
                // height less 30+30 margin, 540 is split by 0.15/0.85/0.20 out of 1.2, giving rows
                // of 67.5, 382.5 and 90.
                var gridPrincipal = new Grid
                {
                    Margin = new Thickness(60, 30, 60, 30),
                    RowDefinitions = new RowDefinitions
                    {
                        new RowDefinition(new GridLength(0.15, GridUnitType.Star)),
                        new RowDefinition(new GridLength(0.85, GridUnitType.Star)),
                        new RowDefinition(new GridLength(0.20, GridUnitType.Star))
                    }
                };
                root.Child = gridPrincipal;

                // The header grid has no row or column definitions, so the title border and the
                // checkbox border overlap in one cell and are separated only by their alignments.
                var gridCabecalho = new Grid();
                Grid.SetRow(gridCabecalho, 0);
                gridPrincipal.Children.Add(gridCabecalho);

                // Only the bottom edge is drawn, 2 thick, as an underline under the title. The end
                // point's y of 0.03 keeps the gradient running almost purely left to right. The 64
                // height fits inside the 67.5 header row and is pinned to its bottom.
                var bordaTitulo = new Border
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
                gridCabecalho.Children.Add(bordaTitulo);

                bordaTitulo.Child = new TextBlock
                {
                    Background = new ImmutableSolidColorBrush(16777215u),
                    FontSize = 32,
                    Foreground = new ImmutableSolidColorBrush(4284343551u),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    Text = StringsNavegacao.Selecionar,
                    VerticalAlignment = VerticalAlignment.Center
                };

                // The bottom margin of 10 lifts the checkbox above the title's underline while it
                // shares the header cell at the right.
                var bordaCheckBox = new Border
                {
                    Background = new ImmutableSolidColorBrush(16777215u),
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Margin = new Thickness(0, 0, 0, 10),
                    VerticalAlignment = VerticalAlignment.Bottom
                };
                gridCabecalho.Children.Add(bordaCheckBox);

                var exibirLinhasOcultasCheckBox = new VCheckBoxWithText
                {
                    BorderThickness = new Thickness(3, 3, 3, 3),
                    CornerRadius = new CornerRadius(5, 5, 5, 5),
                    HorizontalAlignment = HorizontalAlignment.Right,
                    VBackground = new ImmutableSolidColorBrush(16777215u),
                    VCheckBoxHeight = 40,
                    VCheckBoxMargin = new Thickness(0, 0, 11, 0),
                    VCheckBoxWidth = 40,
                    VCheckedCheckBoxBackground = new ImmutableSolidColorBrush(4282627803u),
                    VCheckedCheckBoxBorderBrush = new ImmutableSolidColorBrush(4282627803u),
                    VCheckedCheckBoxBorderThickness = new Thickness(1, 1, 1, 1),
                    VCheckedCheckBoxCornerRadius = new CornerRadius(4, 4, 4, 4),
                    VCheckedCheckIconForeground = new ImmutableSolidColorBrush(4278190080u),
                    VCheckedIconHeight = 29,
                    VCheckedIconWidth = 36,
                    VMainText = StringsNavegacao.ExibirOcultas,
                    VMainTextFontSize = 30,
                    VMainTextFontWeight = FontWeight.Normal,
                    VMainTextForeground = new ImmutableSolidColorBrush(4294967295u),
                    VMainTextMargin = new Thickness(0, 0, 0, 0),
                    VPointeroverUncheckedCheckBoxBorderBrush = new ImmutableSolidColorBrush(4282627803u),
                    VPointeroverUncheckedCheckBoxBorderThickness = new Thickness(4, 4, 4, 4),
                    VUncheckedCheckBoxBackground = new ImmutableSolidColorBrush(16777215u),
                    VUncheckedCheckBoxBorderBrush = new ImmutableSolidColorBrush(4284343551u),
                    VUncheckedCheckBoxBorderThickness = new Thickness(3, 3, 3, 3),
                    VerticalAlignment = VerticalAlignment.Bottom,
                    Name = "ExibirLinhasOcultasCheckBox"
                };
                bordaCheckBox.Child = exibirLinhasOcultasCheckBox;
                // Icon and theme are looked up by key in the resources reachable from the
                // checkbox. Because observables are used, a later change to those resources is
                // picked up.
                exibirLinhasOcultasCheckBox.Bind(VCheckBoxWithText.VCheckBoxIconProperty, exibirLinhasOcultasCheckBox.GetResourceObservable("IconCheck"));
                exibirLinhasOcultasCheckBox.Bind(VCheckBoxWithText.VCheckBoxThemeProperty, exibirLinhasOcultasCheckBox.GetResourceObservable("VCheckBox"));
                // TwoWay, so ticking the box writes ExibirLinhasOcultas back to the ancestor. The
                // same ancestor property also feeds the item visibility rule built further down.
                exibirLinhasOcultasCheckBox.Bind(VCheckBoxWithText.VIsCheckedProperty, new ReflectionBinding
                {
                    Path = "ExibirLinhasOcultas",
                    RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(MenuDireitaGuiaBackup) },
                    Mode = BindingMode.TwoWay
                });
                nameScope.Register("ExibirLinhasOcultasCheckBox", exibirLinhasOcultasCheckBox);

                var bordaLista = new Border
                {
                    BorderBrush = new ImmutableSolidColorBrush(4284343551u),
                    BorderThickness = new Thickness(2, 2, 2, 2),
                    CornerRadius = new CornerRadius(10, 10, 10, 10),
                    Margin = new Thickness(0, 10, 0, 0)
                };
                Grid.SetRow(bordaLista, 1);
                gridPrincipal.Children.Add(bordaLista);

                // The fixed 340 height, plus the list border's top margin of 10, fits inside the
                // 382.5 middle row.
                var scrollLinhas = new ScrollViewer
                {
                    Height = 340,
                    Padding = new Thickness(5, 5, 5, 5)
                };
                bordaLista.Child = scrollLinhas;

                // In Toggle mode a click on the selected item clears the selection, so
                // SelectedIndex can return to -1. The Ocultar and Carregar buttons react to that
                // through their IsEnabled bindings.
                var boxLinhasGuardadas = new ListBox
                {
                    Background = new ImmutableSolidColorBrush(16777215u),
                    SelectionMode = SelectionMode.Toggle,
                    Name = "BoxLinhasGuardadas"
                };
                scrollLinhas.Content = boxLinhasGuardadas;
                // The items come from a path three steps deep on the ancestor. A null anywhere
                // along it leaves the list without items.
                boxLinhasGuardadas.Bind(ItemsControl.ItemsSourceProperty, new ReflectionBinding
                {
                    Path = "ModeloControladorVeiculo.ControladorNavegacao.BoxLinhasGuardadas",
                    RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(MenuDireitaGuiaBackup) }
                });
                // The selection is tied to ModeloControladorVeiculo.CurvaSelecionada on the same
                // ancestor, using SelectedItem's default binding mode.
                boxLinhasGuardadas.Bind(SelectingItemsControl.SelectedItemProperty, new ReflectionBinding
                {
                    Path = "ModeloControladorVeiculo.CurvaSelecionada",
                    RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(MenuDireitaGuiaBackup) }
                });
                nameScope.Register("BoxLinhasGuardadas", boxLinhasGuardadas);

                // The new container theme is based on the application's ListBoxItem theme, so only
                // the IsVisible setter below differs from normal items. If there is no current
                // application or no such resource, BasedOn ends up null.
                var temaItem = new ControlTheme(typeof(ListBoxItem))
                {
                    BasedOn = Application.Current?.FindResource(typeof(ListBoxItem)) as ControlTheme
                };
                // A container is shown when its item's own IsVisible is true or the checkbox has
                // set ExibirLinhasOcultas. For example, an item with IsVisible false stays hidden
                // while the box is unticked, and appears as soon as it is ticked, without any
                // change to the item itself. The first path has no source, so it resolves against
                // the container's data context, the item.
                var visibilidadeItem = new MultiBinding
                {
                    Converter = BoolConverters.Or,
                    Bindings =
                    {
                        new ReflectionBinding { Path = "IsVisible" },
                        new ReflectionBinding
                        {
                            Path = "ExibirLinhasOcultas",
                            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(MenuDireitaGuiaBackup) }
                        }
                    }
                };
                temaItem.Add(new Setter(Visual.IsVisibleProperty, visibilidadeItem));
                boxLinhasGuardadas.ItemContainerTheme = temaItem;
                // Each use of the factory calls the builder again, so every container gets its own
                // panel instance.
                boxLinhasGuardadas.ItemsPanel = new FuncTemplate<Panel>(() => (Panel)MenuDireitaGuiaBuilder.BuildLinhasItemsPanel(serviceProvider));
                // The item and scope arguments are ignored. The built control gets its data only
                // through the DataContext the ListBox assigns to the container.
                boxLinhasGuardadas.ItemTemplate = new FuncDataTemplate<object>((item, scope) => (Control)MenuDireitaGuiaBuilder.BuildLinhaItemTemplate(serviceProvider));

                // Three 172-wide buttons with two 20 gaps take 556, which fits in the 600 left
                // after the 60+60 side margins of the 720 width.
                var painelBotoes = new StackPanel
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Orientation = Orientation.Horizontal,
                    Spacing = 20,
                    VerticalAlignment = VerticalAlignment.Bottom
                };
                Grid.SetRow(painelBotoes, 2);
                gridPrincipal.Children.Add(painelBotoes);

                var botaoFechar = new VButton
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 0, 0, 0),
                    VFontWeight = FontWeight.Normal,
                    VText = StringsNavegacao.Fechar,
                    Width = 172
                };
                painelBotoes.Children.Add(botaoFechar);
                botaoFechar.Classes.Add("Navegacao");
                // The close command is looked up on the nearest DialogHost ancestor, so this
                // button does nothing unless the popup is shown inside one.
                botaoFechar.Bind(Button.CommandProperty, new ReflectionBinding
                {
                    Path = "CloseDialogCommand",
                    RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(DialogHost) }
                });

                // Unlike the other two buttons, this one sets its own normal and pressed colours
                // and a zero border over the Navegacao class.
                var botaoOcultar = new VButton
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 0, 0, 0),
                    VBorderThickness = new Thickness(0, 0, 0, 0),
                    VFontWeight = FontWeight.Normal,
                    VNormalBackground = new ImmutableSolidColorBrush(4293002771u),
                    VNormalForeground = new ImmutableSolidColorBrush(4294967295u),
                    VPressedBackground = new ImmutableSolidColorBrush(4289014314u),
                    VPressedForeground = new ImmutableSolidColorBrush(4294967295u),
                    VText = StringsNavegacao.Ocultar,
                    Width = 172
                };
                painelBotoes.Children.Add(botaoOcultar);
                botaoOcultar.Classes.Add("Navegacao");
                botaoOcultar.Bind(Button.CommandProperty, new ReflectionBinding
                {
                    Path = "ComandoApagarLinha",
                    RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(MenuDireitaGuiaBackup) }
                });
                // The source is the list itself, not an ancestor, so this binding resolves
                // wherever the tree is placed. The button's enabled state follows the list's
                // selected index through ConvertersGuia.IndexSelectedToBoolConverter.
                botaoOcultar.Bind(InputElement.IsEnabledProperty, new ReflectionBinding
                {
                    Path = "SelectedIndex",
                    Source = boxLinhasGuardadas,
                    Converter = ConvertersGuia.IndexSelectedToBoolConverter
                });

                var botaoCarregar = new VButton
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 0, 0, 0),
                    VFontWeight = FontWeight.Normal,
                    VText = StringsNavegacao.Carregar,
                    Width = 172
                };
                painelBotoes.Children.Add(botaoCarregar);
                botaoCarregar.Classes.Add("Navegacao");
                // Carregar runs the ancestor's ComandoCarregarLinha against the same selection
                // that the Ocultar button uses.
                botaoCarregar.Bind(Button.CommandProperty, new ReflectionBinding
                {
                    Path = "ComandoCarregarLinha",
                    RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(MenuDireitaGuiaBackup) }
                });
                // This uses the same selected-index rule as the Ocultar button, so both are
                // enabled or disabled together whenever the selection changes.
                botaoCarregar.Bind(InputElement.IsEnabledProperty, new ReflectionBinding
                {
                    Path = "SelectedIndex",
                    Source = boxLinhasGuardadas,
                    Converter = ConvertersGuia.IndexSelectedToBoolConverter
                });

                // The tree comes back detached. The ancestor-based bindings above stay unresolved
                // until the caller inserts it under MenuDireitaGuiaBackup and DialogHost.
                return root;
            }
        }
    }
}
#pragma warning restore 1591
