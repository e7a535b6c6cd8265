// Stand-in for the maker's UI kit (Solribex.Apresentacao.Avalonia): the shared visual of the kit's
// buttons (VButton, VToggleButton, GroupButton), replacing the kit's button templates.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

/// <summary>What a button shows in its current state.</summary>
internal sealed class VButtonLook
{
    public IBrush Background, BorderBrush, TextForeground, IconForeground, IconTwoForeground;
    public Thickness BorderThickness, TextMargin, IconOneMargin, IconTwoMargin;
    public CornerRadius CornerRadius;
    public string Text;
    public double FontSize = 16, IconOneWidth = double.NaN, IconOneHeight = double.NaN;
    public FontWeight FontWeight = FontWeight.Normal;
    public HorizontalAlignment TextHorizontalAlignment = HorizontalAlignment.Center, IconOneHorizontalAlignment = HorizontalAlignment.Center, IconTwoHorizontalAlignment = HorizontalAlignment.Left;
    public VerticalAlignment TextVerticalAlignment = VerticalAlignment.Center, IconOneVerticalAlignment = VerticalAlignment.Center, IconTwoVerticalAlignment = VerticalAlignment.Top;
    public Geometry IconOne, IconTwo;
    public Stretch IconTwoStretch = Stretch.None;
    public bool Enabled = true;
}

/// <summary>Border with icon one, icon two and the text laid over each other.</summary>
internal sealed class VButtonChrome
{
    public readonly Border Root = new();
    private readonly Path _iconOne = new() { Stretch = Stretch.Uniform };
    private readonly Path _iconTwo = new();
    private readonly TextBlock _text = new() { TextWrapping = TextWrapping.Wrap };

    public VButtonChrome()
    {
        var grid = new Grid();
        grid.Children.Add(_iconOne);
        grid.Children.Add(_iconTwo);
        grid.Children.Add(_text);
        Root.Child = grid;
    }

    public void Apply(VButtonLook l)
    {
        // A transparent fill keeps the whole button hit-testable.
        Root.Background = l.Background ?? Brushes.Transparent;
        Root.BorderBrush = l.BorderBrush;
        Root.BorderThickness = l.BorderThickness;
        Root.CornerRadius = l.CornerRadius;
        Root.Opacity = l.Enabled ? 1 : 0.5;

        _text.Text = l.Text;
        _text.IsVisible = !string.IsNullOrEmpty(l.Text);
        _text.Foreground = l.TextForeground;
        _text.FontSize = l.FontSize;
        _text.FontWeight = l.FontWeight;
        _text.HorizontalAlignment = l.TextHorizontalAlignment;
        _text.VerticalAlignment = l.TextVerticalAlignment;
        _text.TextAlignment = l.TextHorizontalAlignment switch
        {
            HorizontalAlignment.Left => TextAlignment.Left,
            HorizontalAlignment.Right => TextAlignment.Right,
            _ => TextAlignment.Center
        };
        _text.Margin = l.TextMargin;

        _iconOne.Data = l.IconOne;
        _iconOne.IsVisible = l.IconOne != null;
        _iconOne.Fill = l.IconForeground;
        _iconOne.Width = l.IconOneWidth;
        _iconOne.Height = l.IconOneHeight;
        _iconOne.Margin = l.IconOneMargin;
        _iconOne.HorizontalAlignment = l.IconOneHorizontalAlignment;
        _iconOne.VerticalAlignment = l.IconOneVerticalAlignment;

        _iconTwo.Data = l.IconTwo;
        _iconTwo.IsVisible = l.IconTwo != null;
        _iconTwo.Fill = l.IconTwoForeground ?? l.IconForeground;
        _iconTwo.Stretch = l.IconTwoStretch;
        _iconTwo.Margin = l.IconTwoMargin;
        _iconTwo.HorizontalAlignment = l.IconTwoHorizontalAlignment;
        _iconTwo.VerticalAlignment = l.IconTwoVerticalAlignment;
    }
}
