// Stand-in for the maker's UI kit (Solribex.Apresentacao.Avalonia): replaces the kit's VHeader,
// the screens' top bar: an icon part (a logo button) on the left and the first text.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Buttons;

namespace Solribex.Apresentacao.Avalonia.Headers;

public class VHeader : TemplatedControl
{
    public static readonly StyledProperty<IBrush> VHeaderBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush>(nameof(VHeaderBackground), Brushes.Black);
    public static readonly StyledProperty<double> VHeaderHeightProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VHeaderHeight), 64);
    public static readonly StyledProperty<double> VIconsPartWidthProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VIconsPartWidth), 264);
    public static readonly StyledProperty<double> VTextsWidthProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VTextsWidth), double.NaN);
    public static readonly StyledProperty<string> VFirstTextProperty = AvaloniaProperty.Register<VHeader, string>(nameof(VFirstText));
    public static readonly StyledProperty<IBrush> VFirstTextForegroundProperty = AvaloniaProperty.Register<VHeader, IBrush>(nameof(VFirstTextForeground));
    public static readonly StyledProperty<IBrush> VTextsForegroundProperty = AvaloniaProperty.Register<VHeader, IBrush>(nameof(VTextsForeground), Brushes.White);
    public static readonly StyledProperty<double> VTextsFontSizeProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VTextsFontSize), 32);
    public static readonly StyledProperty<FontWeight> VTextsFontWeightProperty = AvaloniaProperty.Register<VHeader, FontWeight>(nameof(VTextsFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<bool> VIsFirstTextVisibleProperty = AvaloniaProperty.Register<VHeader, bool>(nameof(VIsFirstTextVisible), true);
    public static readonly StyledProperty<bool> VIsSecondTextVisibleProperty = AvaloniaProperty.Register<VHeader, bool>(nameof(VIsSecondTextVisible), true);
    public static readonly StyledProperty<Geometry> VButtonIconTwoProperty = AvaloniaProperty.Register<VHeader, Geometry>(nameof(VButtonIconTwo));
    public static readonly StyledProperty<IBrush> VButtonIconTwoForegroundProperty = AvaloniaProperty.Register<VHeader, IBrush>(nameof(VButtonIconTwoForeground), Brushes.White);
    public static readonly StyledProperty<IBrush> VButtonNormalBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush>(nameof(VButtonNormalBackground));
    public static readonly StyledProperty<IBrush> VButtonPressedBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush>(nameof(VButtonPressedBackground));
    public static readonly StyledProperty<double> VButtonSolribexHeightProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VButtonSolribexHeight), 50);
    public static readonly StyledProperty<VerticalAlignment> VButtonIconOneVerticalAlignmentProperty = AvaloniaProperty.Register<VHeader, VerticalAlignment>(nameof(VButtonIconOneVerticalAlignment), VerticalAlignment.Center);

    public VHeader()
    {
        Template = new FuncControlTemplate<VHeader>((h, _) => h.Build());
    }

    public IBrush VHeaderBackground { get => GetValue(VHeaderBackgroundProperty); set => SetValue(VHeaderBackgroundProperty, value); }
    public double VHeaderHeight { get => GetValue(VHeaderHeightProperty); set => SetValue(VHeaderHeightProperty, value); }
    public double VIconsPartWidth { get => GetValue(VIconsPartWidthProperty); set => SetValue(VIconsPartWidthProperty, value); }
    public double VTextsWidth { get => GetValue(VTextsWidthProperty); set => SetValue(VTextsWidthProperty, value); }
    public string VFirstText { get => GetValue(VFirstTextProperty); set => SetValue(VFirstTextProperty, value); }
    /// <summary>Colour of the first text; VTextsForeground when not set.</summary>
    public IBrush VFirstTextForeground { get => GetValue(VFirstTextForegroundProperty); set => SetValue(VFirstTextForegroundProperty, value); }
    public IBrush VTextsForeground { get => GetValue(VTextsForegroundProperty); set => SetValue(VTextsForegroundProperty, value); }
    public double VTextsFontSize { get => GetValue(VTextsFontSizeProperty); set => SetValue(VTextsFontSizeProperty, value); }
    public FontWeight VTextsFontWeight { get => GetValue(VTextsFontWeightProperty); set => SetValue(VTextsFontWeightProperty, value); }
    public bool VIsFirstTextVisible { get => GetValue(VIsFirstTextVisibleProperty); set => SetValue(VIsFirstTextVisibleProperty, value); }
    public bool VIsSecondTextVisible { get => GetValue(VIsSecondTextVisibleProperty); set => SetValue(VIsSecondTextVisibleProperty, value); }
    /// <summary>The logo drawn on the icon part's button.</summary>
    public Geometry VButtonIconTwo { get => GetValue(VButtonIconTwoProperty); set => SetValue(VButtonIconTwoProperty, value); }
    public IBrush VButtonIconTwoForeground { get => GetValue(VButtonIconTwoForegroundProperty); set => SetValue(VButtonIconTwoForegroundProperty, value); }
    public IBrush VButtonNormalBackground { get => GetValue(VButtonNormalBackgroundProperty); set => SetValue(VButtonNormalBackgroundProperty, value); }
    public IBrush VButtonPressedBackground { get => GetValue(VButtonPressedBackgroundProperty); set => SetValue(VButtonPressedBackgroundProperty, value); }
    public double VButtonSolribexHeight { get => GetValue(VButtonSolribexHeightProperty); set => SetValue(VButtonSolribexHeightProperty, value); }
    public VerticalAlignment VButtonIconOneVerticalAlignment { get => GetValue(VButtonIconOneVerticalAlignmentProperty); set => SetValue(VButtonIconOneVerticalAlignmentProperty, value); }

    private VButton LogoButton;
    private TextBlock FirstTextBlock;

    private Control Build()
    {
        var root = new Border();
        root.Bind(Border.BackgroundProperty, this.GetObservable(VHeaderBackgroundProperty));
        root.Bind(HeightProperty, this.GetObservable(VHeaderHeightProperty));

        var grid = new Grid();
        var iconsColumn = new ColumnDefinition();
        var textsColumn = new ColumnDefinition();
        grid.ColumnDefinitions.Add(iconsColumn);
        grid.ColumnDefinitions.Add(textsColumn);
        grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        iconsColumn.Bind(ColumnDefinition.WidthProperty, this.GetObservable(VIconsPartWidthProperty, w => new GridLength(w)));
        textsColumn.Bind(ColumnDefinition.WidthProperty, this.GetObservable(VTextsWidthProperty, w => double.IsNaN(w) ? GridLength.Auto : new GridLength(w)));
        root.Child = grid;

        var logo = new VButton
        {
            IconTwoStretch = Stretch.Uniform,
            IconTwoVerticalAlignment = VerticalAlignment.Stretch,
            IconAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Stretch
        };
        logo.Bind(HeightProperty, this.GetObservable(VButtonSolribexHeightProperty));
        logo.Bind(VButton.NormalIconTwoProperty, this.GetObservable(VButtonIconTwoProperty));
        logo.Bind(VButton.VNormalBackgroundProperty, this.GetObservable(VButtonNormalBackgroundProperty));
        logo.Bind(VButton.VPressedBackgroundProperty, this.GetObservable(VButtonPressedBackgroundProperty));
        logo.Bind(VButton.VIconOneVerticalAlignmentProperty, this.GetObservable(VButtonIconOneVerticalAlignmentProperty));
        grid.Children.Add(logo);
        LogoButton = logo;

        var texts = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 16, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        Grid.SetColumn(texts, 1);
        FirstTextBlock = Text(VFirstTextProperty, VIsFirstTextVisibleProperty);
        texts.Children.Add(FirstTextBlock);
        grid.Children.Add(texts);
        UpdateColours();
        return root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == VButtonIconTwoForegroundProperty || change.Property == VFirstTextForegroundProperty || change.Property == VTextsForegroundProperty)
            UpdateColours();
    }

    private void UpdateColours()
    {
        if (LogoButton == null) return;
        LogoButton.IconTwoForeground = VButtonIconTwoForeground;
        LogoButton.Refresh();
        FirstTextBlock.Foreground = VFirstTextForeground ?? VTextsForeground;
    }

    private TextBlock Text(StyledProperty<string> text, StyledProperty<bool> visible)
    {
        var t = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        t.Bind(TextBlock.TextProperty, this.GetObservable(text));
        t.Bind(IsVisibleProperty, this.GetObservable(visible));
        t.Bind(TextBlock.FontSizeProperty, this.GetObservable(VTextsFontSizeProperty));
        t.Bind(TextBlock.FontWeightProperty, this.GetObservable(VTextsFontWeightProperty));
        return t;
    }
}
