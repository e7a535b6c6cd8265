// Stand-in for the maker's UI kit (Solribex.Apresentacao.Avalonia): replaces the kit's
// FloatNumericTextBox, a numeric box for decimal numbers (one separator, '.' or ',') whose
// ValorNumerico (float?, two-way) is the number typed, null while empty.
using System.Globalization;
using Avalonia;
using Avalonia.Data;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public class FloatNumericTextBox : NumericTextBoxBase
{
    public static readonly StyledProperty<float?> ValorNumericoProperty =
        AvaloniaProperty.Register<FloatNumericTextBox, float?>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);

    private protected override AvaloniaProperty ValueProperty => ValorNumericoProperty;

    public float? ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }

    private static float? Parse(string text) =>
        float.TryParse(Normalise(text), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, Invariant, out var v) ? v : null;

    private protected override bool IsNumberText(string text) => IsNumber(text, true);

    private protected override void ValueFromText(string text) => SetCurrentValue(ValorNumericoProperty, Parse(text ?? ""));

    private protected override string TextForValue() =>
        Parse(Text ?? "") == ValorNumerico ? null : ValorNumerico?.ToString(Invariant) ?? "";
}
