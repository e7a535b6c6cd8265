// Stand-in for the maker's UI kit (Solribex.Apresentacao.Avalonia): the common part of the kit's
// IntegerNumericTextBox and FloatNumericTextBox, a TextBox drawn from its V* properties (border
// and text colours change with focus, watermark while empty) that refuses any text that is not a
// number of its kind, has a minus sign while VAcceptNegative is false, or is longer than
// VMaxLength.
using System.Globalization;
using System.Text.RegularExpressions;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Templates;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public abstract class NumericTextBoxBase : TextBox
{
    public static readonly StyledProperty<bool> VAcceptNegativeProperty = AvaloniaProperty.Register<NumericTextBoxBase, bool>(nameof(VAcceptNegative));
    public static readonly StyledProperty<int> VMaxLengthProperty = AvaloniaProperty.Register<NumericTextBoxBase, int>(nameof(VMaxLength));
    public static readonly StyledProperty<string> VTextWatermarkProperty = AvaloniaProperty.Register<NumericTextBoxBase, string>(nameof(VTextWatermark));
    public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty = AvaloniaProperty.Register<NumericTextBoxBase, bool>(nameof(VIsDescriptionVisible));
    public static readonly StyledProperty<IBrush> VBorderBrushProperty = AvaloniaProperty.Register<NumericTextBoxBase, IBrush>(nameof(VBorderBrush), Brushes.Gray);
    public static readonly StyledProperty<IBrush> VBorderBrushFocusProperty = AvaloniaProperty.Register<NumericTextBoxBase, IBrush>(nameof(VBorderBrushFocus));
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<NumericTextBoxBase, Thickness>(nameof(VBorderThickness), new Thickness(1));
    public static readonly StyledProperty<Thickness?> VBorderThicknessFocusProperty = AvaloniaProperty.Register<NumericTextBoxBase, Thickness?>(nameof(VBorderThicknessFocus));
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<NumericTextBoxBase, CornerRadius>(nameof(VCornerRadius));
    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<NumericTextBoxBase, double>(nameof(VWidth), double.NaN);
    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<NumericTextBoxBase, double>(nameof(VHeight), double.NaN);
    public static readonly StyledProperty<Thickness> VTextBoxPaddingProperty = AvaloniaProperty.Register<NumericTextBoxBase, Thickness>(nameof(VTextBoxPadding));
    public static readonly StyledProperty<TextAlignment> VTextBoxTextAlignmentProperty = AvaloniaProperty.Register<NumericTextBoxBase, TextAlignment>(nameof(VTextBoxTextAlignment));
    public static readonly StyledProperty<double> VTextFontSizeProperty = AvaloniaProperty.Register<NumericTextBoxBase, double>(nameof(VTextFontSize), 16);
    public static readonly StyledProperty<double> VContentFontSizeProperty = AvaloniaProperty.Register<NumericTextBoxBase, double>(nameof(VContentFontSize), 16);
    public static readonly StyledProperty<IBrush> VTextForegroundProperty = AvaloniaProperty.Register<NumericTextBoxBase, IBrush>(nameof(VTextForeground), Brushes.White);
    public static readonly StyledProperty<IBrush> VTextForegroundFocusProperty = AvaloniaProperty.Register<NumericTextBoxBase, IBrush>(nameof(VTextForegroundFocus));

    private Border _border;
    private TextBlock _watermark, _description;
    private TextPresenter _presenter;
    private bool _showingValue;

    protected NumericTextBoxBase()
    {
        Template = new FuncControlTemplate<NumericTextBoxBase>((t, scope) => t.Build(scope));
    }

    /// <summary>False refuses a minus sign.</summary>
    public bool VAcceptNegative { get => GetValue(VAcceptNegativeProperty); set => SetValue(VAcceptNegativeProperty, value); }
    /// <summary>Most characters the text may have; 0 for no limit.</summary>
    public int VMaxLength { get => GetValue(VMaxLengthProperty); set => SetValue(VMaxLengthProperty, value); }
    /// <summary>Shown in the box while it is empty.</summary>
    public string VTextWatermark { get => GetValue(VTextWatermarkProperty); set => SetValue(VTextWatermarkProperty, value); }
    /// <summary>Shows the watermark text also as a caption above the box.</summary>
    public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }
    public IBrush VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }
    public IBrush VBorderBrushFocus { get => GetValue(VBorderBrushFocusProperty); set => SetValue(VBorderBrushFocusProperty, value); }
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
    public Thickness VBorderThicknessFocus { get => GetValue(VBorderThicknessFocusProperty) ?? VBorderThickness; set => SetValue(VBorderThicknessFocusProperty, value); }
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    /// <summary>Width of the box.</summary>
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }
    /// <summary>Height of the box.</summary>
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }
    public Thickness VTextBoxPadding { get => GetValue(VTextBoxPaddingProperty); set => SetValue(VTextBoxPaddingProperty, value); }
    public TextAlignment VTextBoxTextAlignment { get => GetValue(VTextBoxTextAlignmentProperty); set => SetValue(VTextBoxTextAlignmentProperty, value); }
    /// <summary>Font size of the typed text.</summary>
    public double VTextFontSize { get => GetValue(VTextFontSizeProperty); set => SetValue(VTextFontSizeProperty, value); }
    /// <summary>Font size of the watermark and caption.</summary>
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }
    public IBrush VTextForeground { get => GetValue(VTextForegroundProperty); set => SetValue(VTextForegroundProperty, value); }
    public IBrush VTextForegroundFocus { get => GetValue(VTextForegroundFocusProperty); set => SetValue(VTextForegroundFocusProperty, value); }

    /// <summary>The ValorNumerico property of the concrete box.</summary>
    private protected abstract AvaloniaProperty ValueProperty { get; }
    /// <summary>True if the text is a number of this box's kind, or a start of one.</summary>
    private protected abstract bool IsNumberText(string text);
    /// <summary>Sets ValorNumerico from the text (null if the text holds no number).</summary>
    private protected abstract void ValueFromText(string text);
    /// <summary>The text of ValorNumerico, unless the text already holds that number.</summary>
    private protected abstract string TextForValue();

    private bool Accepts(string text)
    {
        if (string.IsNullOrEmpty(text)) return true;
        if (VMaxLength > 0 && text.Length > VMaxLength) return false;
        if (!VAcceptNegative && text.Contains('-')) return false;
        return IsNumberText(text);
    }

    protected override void OnTextInput(TextInputEventArgs e)
    {
        // The text as it would be with the input in place of the selection.
        var text = Text ?? "";
        int start = System.Math.Min(SelectionStart, SelectionEnd), end = System.Math.Max(SelectionStart, SelectionEnd);
        if (start == end) start = end = System.Math.Clamp(CaretIndex, 0, text.Length);
        start = System.Math.Clamp(start, 0, text.Length);
        end = System.Math.Clamp(end, 0, text.Length);
        if (e.Text != null && !Accepts(text.Substring(0, start) + e.Text + text.Substring(end)))
        {
            e.Handled = true;
            return;
        }
        base.OnTextInput(e);
    }

    protected override string CoerceText(string value)
    {
        // Any other change (paste, deletion, code) that breaks the rules keeps the text as it was.
        if (!_showingValue && !Accepts(value)) value = Text;
        return base.CoerceText(value);
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == TextProperty)
        {
            if (!_showingValue) ValueFromText(Text);
        }
        else if (change.Property == ValueProperty)
        {
            var text = TextForValue();
            if (text != null)
            {
                _showingValue = true;
                try { SetCurrentValue(TextProperty, text); }
                finally { _showingValue = false; }
            }
        }
        if (change.Property != BoundsProperty) Refresh();
    }

    private protected static string Normalise(string text) => text.Replace(',', '.');

    private protected static bool IsNumber(string text, bool withDecimals) =>
        Regex.IsMatch(text, withDecimals ? @"^-?\d*([.,]\d*)?$" : @"^-?\d*$");

    private protected static CultureInfo Invariant => CultureInfo.InvariantCulture;

    private Control Build(INameScope scope)
    {
        _presenter = new TextPresenter { Name = "PART_TextPresenter", VerticalAlignment = VerticalAlignment.Center };
        _presenter.Bind(TextPresenter.TextProperty, this.GetObservable(TextProperty));
        _presenter.Bind(TextPresenter.CaretIndexProperty, this.GetObservable(CaretIndexProperty));
        _presenter.Bind(TextPresenter.SelectionStartProperty, this.GetObservable(SelectionStartProperty));
        _presenter.Bind(TextPresenter.SelectionEndProperty, this.GetObservable(SelectionEndProperty));
        scope.Register(_presenter.Name, _presenter);
        _watermark = new TextBlock { Opacity = 0.5, VerticalAlignment = VerticalAlignment.Center, IsHitTestVisible = false };
        _description = new TextBlock { Margin = new Thickness(0, 0, 0, 4) };
        var inner = new Panel();
        inner.Children.Add(_watermark);
        inner.Children.Add(_presenter);
        _border = new Border { Child = inner, Background = Brushes.Transparent, Cursor = new Cursor(StandardCursorType.Ibeam) };
        var root = new StackPanel();
        root.Children.Add(_description);
        root.Children.Add(_border);
        Refresh();
        return root;
    }

    private void Refresh()
    {
        if (_border == null) return;
        var focus = IsFocused;
        _border.BorderBrush = focus ? VBorderBrushFocus ?? VBorderBrush : VBorderBrush;
        _border.BorderThickness = focus ? VBorderThicknessFocus : VBorderThickness;
        _border.CornerRadius = VCornerRadius;
        _border.Width = VWidth;
        _border.Height = VHeight;
        _border.Padding = VTextBoxPadding;
        var foreground = focus ? VTextForegroundFocus ?? VTextForeground : VTextForeground;
        _presenter.Foreground = foreground;
        _presenter.CaretBrush = CaretBrush ?? foreground;
        _presenter.SelectionBrush = SelectionBrush ?? Brushes.SteelBlue;
        _presenter.FontSize = VTextFontSize;
        _presenter.TextAlignment = VTextBoxTextAlignment;
        _watermark.Text = VTextWatermark;
        _watermark.IsVisible = string.IsNullOrEmpty(Text);
        _watermark.Foreground = VTextForeground;
        _watermark.FontSize = VContentFontSize;
        _watermark.TextAlignment = VTextBoxTextAlignment;
        _description.Text = VTextWatermark;
        _description.IsVisible = VIsDescriptionVisible;
        _description.Foreground = VTextForeground;
        _description.FontSize = VContentFontSize;
    }
}
