// Stand-in for the maker's UI kit (Solribex.Apresentacao.Avalonia): replaces the kit's
// VCheckBoxWithText, a check box followed by its text, drawn from its V* properties; VIsChecked
// binds two-way. When VCheckBoxTheme is set, the inner CheckBox takes that theme instead of the
// drawing below.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;

namespace Solribex.Apresentacao.Avalonia.CheckBoxes;

public class VCheckBoxWithText : TemplatedControl
{
    public static readonly StyledProperty<bool> VIsCheckedProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, bool>(nameof(VIsChecked), defaultBindingMode: BindingMode.TwoWay);
    public static readonly StyledProperty<ControlTheme> VCheckBoxThemeProperty = AvaloniaProperty.Register<VCheckBoxWithText, ControlTheme>(nameof(VCheckBoxTheme));
    public static readonly StyledProperty<Geometry> VCheckBoxIconProperty = AvaloniaProperty.Register<VCheckBoxWithText, Geometry>(nameof(VCheckBoxIcon));
    public static readonly StyledProperty<IBrush> VBackgroundProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush>(nameof(VBackground));
    public static readonly StyledProperty<double> VCheckBoxWidthProperty = AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckBoxWidth), 24);
    public static readonly StyledProperty<double> VCheckBoxHeightProperty = AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckBoxHeight), 24);
    public static readonly StyledProperty<Thickness> VCheckBoxMarginProperty = AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VCheckBoxMargin));
    public static readonly StyledProperty<IBrush> VCheckedCheckBoxBackgroundProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush>(nameof(VCheckedCheckBoxBackground));
    public static readonly StyledProperty<IBrush> VCheckedCheckBoxBorderBrushProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush>(nameof(VCheckedCheckBoxBorderBrush));
    public static readonly StyledProperty<Thickness> VCheckedCheckBoxBorderThicknessProperty = AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VCheckedCheckBoxBorderThickness));
    public static readonly StyledProperty<CornerRadius> VCheckedCheckBoxCornerRadiusProperty = AvaloniaProperty.Register<VCheckBoxWithText, CornerRadius>(nameof(VCheckedCheckBoxCornerRadius));
    public static readonly StyledProperty<IBrush> VCheckedCheckIconForegroundProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush>(nameof(VCheckedCheckIconForeground), Brushes.Black);
    public static readonly StyledProperty<double> VCheckedIconWidthProperty = AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckedIconWidth), double.NaN);
    public static readonly StyledProperty<double> VCheckedIconHeightProperty = AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckedIconHeight), double.NaN);
    public static readonly StyledProperty<IBrush> VUncheckedCheckBoxBackgroundProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush>(nameof(VUncheckedCheckBoxBackground));
    public static readonly StyledProperty<IBrush> VUncheckedCheckBoxBorderBrushProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush>(nameof(VUncheckedCheckBoxBorderBrush), Brushes.Gray);
    public static readonly StyledProperty<Thickness> VUncheckedCheckBoxBorderThicknessProperty = AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VUncheckedCheckBoxBorderThickness), new Thickness(1));
    public static readonly StyledProperty<IBrush> VPointeroverUncheckedCheckBoxBorderBrushProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush>(nameof(VPointeroverUncheckedCheckBoxBorderBrush));
    public static readonly StyledProperty<Thickness?> VPointeroverUncheckedCheckBoxBorderThicknessProperty = AvaloniaProperty.Register<VCheckBoxWithText, Thickness?>(nameof(VPointeroverUncheckedCheckBoxBorderThickness));
    public static readonly StyledProperty<string> VMainTextProperty = AvaloniaProperty.Register<VCheckBoxWithText, string>(nameof(VMainText));
    public static readonly StyledProperty<double> VMainTextFontSizeProperty = AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VMainTextFontSize), 16);
    public static readonly StyledProperty<FontWeight> VMainTextFontWeightProperty = AvaloniaProperty.Register<VCheckBoxWithText, FontWeight>(nameof(VMainTextFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<IBrush> VMainTextForegroundProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush>(nameof(VMainTextForeground), Brushes.White);
    public static readonly StyledProperty<Thickness> VMainTextMarginProperty = AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VMainTextMargin));

    private CheckBox _checkBox;
    private Border _box;
    private Path _icon;
    private TextBlock _text;
    private bool _ownTemplate;

    public VCheckBoxWithText()
    {
        Template = new FuncControlTemplate<VCheckBoxWithText>((c, _) => c.Build());
    }

    public bool VIsChecked { get => GetValue(VIsCheckedProperty); set => SetValue(VIsCheckedProperty, value); }
    public ControlTheme VCheckBoxTheme { get => GetValue(VCheckBoxThemeProperty); set => SetValue(VCheckBoxThemeProperty, value); }
    /// <summary>The tick drawn in the box while checked.</summary>
    public Geometry VCheckBoxIcon { get => GetValue(VCheckBoxIconProperty); set => SetValue(VCheckBoxIconProperty, value); }
    public IBrush VBackground { get => GetValue(VBackgroundProperty); set => SetValue(VBackgroundProperty, value); }
    public double VCheckBoxWidth { get => GetValue(VCheckBoxWidthProperty); set => SetValue(VCheckBoxWidthProperty, value); }
    public double VCheckBoxHeight { get => GetValue(VCheckBoxHeightProperty); set => SetValue(VCheckBoxHeightProperty, value); }
    public Thickness VCheckBoxMargin { get => GetValue(VCheckBoxMarginProperty); set => SetValue(VCheckBoxMarginProperty, value); }
    public IBrush VCheckedCheckBoxBackground { get => GetValue(VCheckedCheckBoxBackgroundProperty); set => SetValue(VCheckedCheckBoxBackgroundProperty, value); }
    public IBrush VCheckedCheckBoxBorderBrush { get => GetValue(VCheckedCheckBoxBorderBrushProperty); set => SetValue(VCheckedCheckBoxBorderBrushProperty, value); }
    public Thickness VCheckedCheckBoxBorderThickness { get => GetValue(VCheckedCheckBoxBorderThicknessProperty); set => SetValue(VCheckedCheckBoxBorderThicknessProperty, value); }
    /// <summary>Corner radius of the box (checked or not).</summary>
    public CornerRadius VCheckedCheckBoxCornerRadius { get => GetValue(VCheckedCheckBoxCornerRadiusProperty); set => SetValue(VCheckedCheckBoxCornerRadiusProperty, value); }
    public IBrush VCheckedCheckIconForeground { get => GetValue(VCheckedCheckIconForegroundProperty); set => SetValue(VCheckedCheckIconForegroundProperty, value); }
    public double VCheckedIconWidth { get => GetValue(VCheckedIconWidthProperty); set => SetValue(VCheckedIconWidthProperty, value); }
    public double VCheckedIconHeight { get => GetValue(VCheckedIconHeightProperty); set => SetValue(VCheckedIconHeightProperty, value); }
    public IBrush VUncheckedCheckBoxBackground { get => GetValue(VUncheckedCheckBoxBackgroundProperty); set => SetValue(VUncheckedCheckBoxBackgroundProperty, value); }
    public IBrush VUncheckedCheckBoxBorderBrush { get => GetValue(VUncheckedCheckBoxBorderBrushProperty); set => SetValue(VUncheckedCheckBoxBorderBrushProperty, value); }
    public Thickness VUncheckedCheckBoxBorderThickness { get => GetValue(VUncheckedCheckBoxBorderThicknessProperty); set => SetValue(VUncheckedCheckBoxBorderThicknessProperty, value); }
    public IBrush VPointeroverUncheckedCheckBoxBorderBrush { get => GetValue(VPointeroverUncheckedCheckBoxBorderBrushProperty); set => SetValue(VPointeroverUncheckedCheckBoxBorderBrushProperty, value); }
    public Thickness VPointeroverUncheckedCheckBoxBorderThickness { get => GetValue(VPointeroverUncheckedCheckBoxBorderThicknessProperty) ?? VUncheckedCheckBoxBorderThickness; set => SetValue(VPointeroverUncheckedCheckBoxBorderThicknessProperty, value); }
    public string VMainText { get => GetValue(VMainTextProperty); set => SetValue(VMainTextProperty, value); }
    public double VMainTextFontSize { get => GetValue(VMainTextFontSizeProperty); set => SetValue(VMainTextFontSizeProperty, value); }
    public FontWeight VMainTextFontWeight { get => GetValue(VMainTextFontWeightProperty); set => SetValue(VMainTextFontWeightProperty, value); }
    public IBrush VMainTextForeground { get => GetValue(VMainTextForegroundProperty); set => SetValue(VMainTextForegroundProperty, value); }
    public Thickness VMainTextMargin { get => GetValue(VMainTextMarginProperty); set => SetValue(VMainTextMarginProperty, value); }

    private Control Build()
    {
        _icon = new Path { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        _box = new Border { Child = _icon, VerticalAlignment = VerticalAlignment.Center };
        _text = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        _checkBox = new CheckBox { IsChecked = VIsChecked, Background = Brushes.Transparent, HorizontalAlignment = HorizontalAlignment.Stretch, VerticalAlignment = VerticalAlignment.Stretch };
        _checkBox.PropertyChanged += (_, e) =>
        {
            if (e.Property == ToggleButton.IsCheckedProperty) SetCurrentValue(VIsCheckedProperty, _checkBox.IsChecked == true);
            if (e.Property == ToggleButton.IsCheckedProperty || e.Property == IsPointerOverProperty) Refresh();
        };
        var root = new Border { Child = _checkBox };
        root.Bind(Border.BackgroundProperty, this.GetObservable(VBackgroundProperty));
        root.Bind(Border.BorderBrushProperty, this.GetObservable(BorderBrushProperty));
        root.Bind(Border.BorderThicknessProperty, this.GetObservable(BorderThicknessProperty));
        root.Bind(Border.CornerRadiusProperty, this.GetObservable(CornerRadiusProperty));
        Refresh();
        return root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == VIsCheckedProperty && _checkBox != null) _checkBox.IsChecked = VIsChecked;
        if (change.Property != BoundsProperty) Refresh();
    }

    private void Refresh()
    {
        if (_checkBox == null) return;
        var on = VIsChecked;
        var over = !on && _checkBox.IsPointerOver;

        _box.Width = VCheckBoxWidth;
        _box.Height = VCheckBoxHeight;
        _box.Margin = VCheckBoxMargin;
        _box.CornerRadius = VCheckedCheckBoxCornerRadius;
        _box.Background = (on ? VCheckedCheckBoxBackground : VUncheckedCheckBoxBackground) ?? Brushes.Transparent;
        _box.BorderBrush = on ? VCheckedCheckBoxBorderBrush : over ? VPointeroverUncheckedCheckBoxBorderBrush ?? VUncheckedCheckBoxBorderBrush : VUncheckedCheckBoxBorderBrush;
        _box.BorderThickness = on ? VCheckedCheckBoxBorderThickness : over ? VPointeroverUncheckedCheckBoxBorderThickness : VUncheckedCheckBoxBorderThickness;
        _icon.Data = VCheckBoxIcon;
        _icon.IsVisible = on;
        _icon.Fill = VCheckedCheckIconForeground;
        _icon.Width = VCheckedIconWidth;
        _icon.Height = VCheckedIconHeight;
        _text.Text = VMainText;
        _text.FontSize = VMainTextFontSize;
        _text.FontWeight = VMainTextFontWeight;
        _text.Foreground = VMainTextForeground;
        _text.Margin = VMainTextMargin;

        // With a theme the CheckBox draws itself (from its theme) and shows the text as content;
        // without one it shows the box and the text drawn here.
        if (VCheckBoxTheme != null)
        {
            if (_checkBox.Theme != VCheckBoxTheme)
            {
                _ownTemplate = false;
                _checkBox.ClearValue(TemplateProperty);
                _checkBox.Theme = VCheckBoxTheme;
            }
            _checkBox.Content = VMainText;
            _checkBox.FontSize = VMainTextFontSize;
            _checkBox.FontWeight = VMainTextFontWeight;
            _checkBox.Foreground = VMainTextForeground;
        }
        else if (!_ownTemplate)
        {
            _ownTemplate = true;
            _checkBox.ClearValue(ThemeProperty);
            _checkBox.Content = null;
            _checkBox.Template = new FuncControlTemplate<CheckBox>((_, _) =>
            {
                (_box.Parent as Panel)?.Children.Clear();
                var panel = new StackPanel { Orientation = Orientation.Horizontal, Background = Brushes.Transparent };
                panel.Children.Add(_box);
                panel.Children.Add(_text);
                return panel;
            });
        }
    }
}
