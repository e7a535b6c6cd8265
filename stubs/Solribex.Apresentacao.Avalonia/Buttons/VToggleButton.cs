// Stand-in for the maker's UI kit (Solribex.Apresentacao.Avalonia): replaces the kit's
// VToggleButton, a ToggleButton drawn from its V* properties; checked or pressed shows the
// "pressed" look.
using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VToggleButton : ToggleButton
{
    public static readonly StyledProperty<IBrush> VNormalBackgroundProperty = VButton.VNormalBackgroundProperty.AddOwner<VToggleButton>();
    public static readonly StyledProperty<IBrush> VPressedBackgroundProperty = VButton.VPressedBackgroundProperty.AddOwner<VToggleButton>();
    public static readonly StyledProperty<IBrush> VNormalBorderBrushProperty = VButton.VNormalBorderBrushProperty.AddOwner<VToggleButton>();
    public static readonly StyledProperty<IBrush> VPressedBorderBrushProperty = VButton.VPressedBorderBrushProperty.AddOwner<VToggleButton>();
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = VButton.VBorderThicknessProperty.AddOwner<VToggleButton>();
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = VButton.VCornerRadiusProperty.AddOwner<VToggleButton>();
    public static readonly StyledProperty<Geometry> VNormalIconOneProperty = VButton.VNormalIconOneProperty.AddOwner<VToggleButton>();
    public static readonly StyledProperty<Geometry> VPressedIconOneProperty = VButton.VPressedIconOneProperty.AddOwner<VToggleButton>();
    public static readonly StyledProperty<IBrush> VIconNormalForegroundProperty = VButton.VIconNormalForegroundProperty.AddOwner<VToggleButton>();
    public static readonly StyledProperty<IBrush> VIconPressedForegroundProperty = VButton.VIconPressedForegroundProperty.AddOwner<VToggleButton>();
    public static readonly StyledProperty<double> VIconOneWidthProperty = VButton.VIconOneWidthProperty.AddOwner<VToggleButton>();
    public static readonly StyledProperty<double> VIconOneHeightProperty = VButton.VIconOneHeightProperty.AddOwner<VToggleButton>();

    private VButtonChrome _chrome;

    public VToggleButton()
    {
        Template = new FuncControlTemplate<VToggleButton>((b, _) =>
        {
            b._chrome = new VButtonChrome();
            b.Refresh();
            return b._chrome.Root;
        });
    }

    public IBrush VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
    public IBrush VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
    public IBrush VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
    public IBrush VPressedBorderBrush { get => GetValue(VPressedBorderBrushProperty); set => SetValue(VPressedBorderBrushProperty, value); }
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public Geometry VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }
    public Geometry VPressedIconOne { get => GetValue(VPressedIconOneProperty); set => SetValue(VPressedIconOneProperty, value); }
    public IBrush VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }
    public IBrush VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property != BoundsProperty) Refresh();
    }

    private void Refresh()
    {
        if (_chrome == null) return;
        var p = IsPressed || IsChecked == true;
        _chrome.Apply(new VButtonLook
        {
            Background = p ? VPressedBackground ?? VNormalBackground : VNormalBackground,
            BorderBrush = p ? VPressedBorderBrush ?? VNormalBorderBrush : VNormalBorderBrush,
            BorderThickness = VBorderThickness,
            CornerRadius = VCornerRadius,
            IconOne = p ? VPressedIconOne ?? VNormalIconOne : VNormalIconOne,
            IconForeground = p ? VIconPressedForeground ?? VIconNormalForeground : VIconNormalForeground,
            IconOneWidth = VIconOneWidth,
            IconOneHeight = VIconOneHeight,
            Enabled = IsEffectivelyEnabled
        });
    }
}
