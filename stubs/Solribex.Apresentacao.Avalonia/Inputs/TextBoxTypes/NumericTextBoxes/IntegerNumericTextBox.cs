// Stand-in for the maker's UI kit (Solribex.Apresentacao.Avalonia): replaces the kit's
// IntegerNumericTextBox, a numeric box for whole numbers whose ValorNumerico (int?, two-way) is the
// number typed, null while empty.
using System.Globalization;
using Avalonia;
using Avalonia.Data;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public class IntegerNumericTextBox : NumericTextBoxBase
{
    public static readonly StyledProperty<int?> ValorNumericoProperty =
        AvaloniaProperty.Register<IntegerNumericTextBox, int?>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);

    private protected override AvaloniaProperty ValueProperty => ValorNumericoProperty;

    public int? ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }

    private static int? Parse(string text) =>
        int.TryParse(text, NumberStyles.AllowLeadingSign, Invariant, out var v) ? v : null;

    // Digits that do not fit an int are refused too.
    private protected override bool IsNumberText(string text) =>
        IsNumber(text, false) && (text.TrimStart('-').Length == 0 || Parse(text) != null);

    private protected override void ValueFromText(string text) => SetCurrentValue(ValorNumericoProperty, Parse(text ?? ""));

    private protected override string TextForValue() =>
        Parse(Text ?? "") == ValorNumerico ? null : ValorNumerico?.ToString(Invariant) ?? "";
}
