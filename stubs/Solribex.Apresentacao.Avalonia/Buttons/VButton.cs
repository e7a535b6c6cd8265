// Stand-in for the maker's UI kit (Solribex.Apresentacao.Avalonia): replaces the kit's VButton, a
// Button that draws its own background, border, text and icons from its V* properties.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VButton : Button
{
    public static readonly StyledProperty<IBrush> VNormalBackgroundProperty = AvaloniaProperty.Register<VButton, IBrush>(nameof(VNormalBackground));
    public static readonly StyledProperty<IBrush> VPressedBackgroundProperty = AvaloniaProperty.Register<VButton, IBrush>(nameof(VPressedBackground));
    public static readonly StyledProperty<IBrush> VNormalForegroundProperty = AvaloniaProperty.Register<VButton, IBrush>(nameof(VNormalForeground), Brushes.White);
    public static readonly StyledProperty<IBrush> VPressedForegroundProperty = AvaloniaProperty.Register<VButton, IBrush>(nameof(VPressedForeground));
    public static readonly StyledProperty<IBrush> VNormalBorderBrushProperty = AvaloniaProperty.Register<VButton, IBrush>(nameof(VNormalBorderBrush));
    public static readonly StyledProperty<IBrush> VPressedBorderBrushProperty = AvaloniaProperty.Register<VButton, IBrush>(nameof(VPressedBorderBrush));
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VBorderThickness));
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VButton, CornerRadius>(nameof(VCornerRadius));
    public static readonly StyledProperty<string> VTextProperty = AvaloniaProperty.Register<VButton, string>(nameof(VText));
    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VButton, double>(nameof(VFontSize), 16);
    public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<VButton, FontWeight>(nameof(VFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty = AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VTextHorizontalAlignment), HorizontalAlignment.Center);
    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Center);
    public static readonly StyledProperty<Thickness> VTextMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VTextMargin));
    public static readonly StyledProperty<Geometry> VNormalIconOneProperty = AvaloniaProperty.Register<VButton, Geometry>(nameof(VNormalIconOne));
    public static readonly StyledProperty<Geometry> VPressedIconOneProperty = AvaloniaProperty.Register<VButton, Geometry>(nameof(VPressedIconOne));
    public static readonly StyledProperty<IBrush> VIconNormalForegroundProperty = AvaloniaProperty.Register<VButton, IBrush>(nameof(VIconNormalForeground), Brushes.White);
    public static readonly StyledProperty<IBrush> VIconPressedForegroundProperty = AvaloniaProperty.Register<VButton, IBrush>(nameof(VIconPressedForeground));
    public static readonly StyledProperty<double> VIconOneWidthProperty = AvaloniaProperty.Register<VButton, double>(nameof(VIconOneWidth), double.NaN);
    public static readonly StyledProperty<double> VIconOneHeightProperty = AvaloniaProperty.Register<VButton, double>(nameof(VIconOneHeight), double.NaN);
    public static readonly StyledProperty<Thickness> VIconOneMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VIconOneMargin));
    public static readonly StyledProperty<HorizontalAlignment> VIconOneHorizontalAlignmentProperty = AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VIconOneHorizontalAlignment), HorizontalAlignment.Center);
    public static readonly StyledProperty<VerticalAlignment> VIconOneVerticalAlignmentProperty = AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VIconOneVerticalAlignment), VerticalAlignment.Center);
    public static readonly StyledProperty<Geometry> NormalIconTwoProperty = AvaloniaProperty.Register<VButton, Geometry>(nameof(NormalIconTwo));
    public static readonly StyledProperty<Geometry> PressedIconTwoProperty = AvaloniaProperty.Register<VButton, Geometry>(nameof(PressedIconTwo));
    public static readonly StyledProperty<HorizontalAlignment> IconAlignmentProperty = AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(IconAlignment), HorizontalAlignment.Left);
    public static readonly StyledProperty<Thickness> IconMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(IconMargin));
    public static readonly StyledProperty<string> LabelProperty = AvaloniaProperty.Register<VButton, string>(nameof(Label));
    public static readonly StyledProperty<bool> HasAccessPermissionProperty = AvaloniaProperty.Register<VButton, bool>(nameof(HasAccessPermission), true);

    private VButtonChrome _chrome;

    public VButton()
    {
        Template = new FuncControlTemplate<VButton>((b, _) =>
        {
            b._chrome = new VButtonChrome();
            b.Refresh();
            return b._chrome.Root;
        });
    }

    public IBrush VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
    public IBrush VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
    public IBrush VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }
    public IBrush VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }
    public IBrush VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
    public IBrush VPressedBorderBrush { get => GetValue(VPressedBorderBrushProperty); set => SetValue(VPressedBorderBrushProperty, value); }
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public string VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }
    public Geometry VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }
    public Geometry VPressedIconOne { get => GetValue(VPressedIconOneProperty); set => SetValue(VPressedIconOneProperty, value); }
    public IBrush VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }
    public IBrush VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }
    public Thickness VIconOneMargin { get => GetValue(VIconOneMarginProperty); set => SetValue(VIconOneMarginProperty, value); }
    public HorizontalAlignment VIconOneHorizontalAlignment { get => GetValue(VIconOneHorizontalAlignmentProperty); set => SetValue(VIconOneHorizontalAlignmentProperty, value); }
    public VerticalAlignment VIconOneVerticalAlignment { get => GetValue(VIconOneVerticalAlignmentProperty); set => SetValue(VIconOneVerticalAlignmentProperty, value); }
    /// <summary>Second icon (a badge), drawn at its own size at IconAlignment / IconMargin.</summary>
    public Geometry NormalIconTwo { get => GetValue(NormalIconTwoProperty); set => SetValue(NormalIconTwoProperty, value); }
    public Geometry PressedIconTwo { get => GetValue(PressedIconTwoProperty); set => SetValue(PressedIconTwoProperty, value); }
    public HorizontalAlignment IconAlignment { get => GetValue(IconAlignmentProperty); set => SetValue(IconAlignmentProperty, value); }
    public Thickness IconMargin { get => GetValue(IconMarginProperty); set => SetValue(IconMarginProperty, value); }
    /// <summary>Text shown when VText is not set.</summary>
    public string Label { get => GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
    /// <summary>False disables the button (no click, no command) and dims it.</summary>
    public bool HasAccessPermission { get => GetValue(HasAccessPermissionProperty); set => SetValue(HasAccessPermissionProperty, value); }

    // Set by VHeader for its logo button.
    internal IBrush IconTwoForeground;
    internal Stretch IconTwoStretch = Stretch.None;
    internal VerticalAlignment IconTwoVerticalAlignment = VerticalAlignment.Top;

    protected override bool IsEnabledCore => base.IsEnabledCore && HasAccessPermission;

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == HasAccessPermissionProperty) UpdateIsEffectivelyEnabled();
        if (change.Property != BoundsProperty) Refresh();
    }

    internal void Refresh()
    {
        if (_chrome == null) return;
        var p = IsPressed;
        _chrome.Apply(new VButtonLook
        {
            Background = p ? VPressedBackground ?? VNormalBackground : VNormalBackground,
            BorderBrush = p ? VPressedBorderBrush ?? VNormalBorderBrush : VNormalBorderBrush,
            BorderThickness = VBorderThickness,
            CornerRadius = VCornerRadius,
            Text = VText ?? Label,
            TextForeground = p ? VPressedForeground ?? VNormalForeground : VNormalForeground,
            FontSize = VFontSize,
            FontWeight = VFontWeight,
            TextHorizontalAlignment = VTextHorizontalAlignment,
            TextVerticalAlignment = VTextVerticalAlignment,
            TextMargin = VTextMargin,
            IconOne = p ? VPressedIconOne ?? VNormalIconOne : VNormalIconOne,
            IconForeground = p ? VIconPressedForeground ?? VIconNormalForeground : VIconNormalForeground,
            IconOneWidth = VIconOneWidth,
            IconOneHeight = VIconOneHeight,
            IconOneMargin = VIconOneMargin,
            IconOneHorizontalAlignment = VIconOneHorizontalAlignment,
            IconOneVerticalAlignment = VIconOneVerticalAlignment,
            IconTwo = p ? PressedIconTwo ?? NormalIconTwo : NormalIconTwo,
            IconTwoForeground = IconTwoForeground,
            IconTwoStretch = IconTwoStretch,
            IconTwoHorizontalAlignment = IconAlignment,
            IconTwoVerticalAlignment = IconTwoVerticalAlignment,
            IconTwoMargin = IconMargin,
            Enabled = IsEffectivelyEnabled
        });
    }
}
