/*
 * Converts between the Solribex Color model and Avalonia solid brushes for bindings, in both
 * directions. Input of any other type falls back to opaque magenta both ways (#FF00FF one way,
 * ARGB 255,255,0,255 the other), so the two fallbacks match.
 */
using Avalonia.Data.Converters;
using Avalonia.Media;
using System;
using System.Globalization;
using Color = Solribex.Mathematics.Model.Drawing.Color;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters
{
    public class ConverterColorToBrush : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Color color)
            {
                // Each model channel is cast to byte, which expects the model to hold values from
                // 0 to 255; the result is a new mutable brush on every call.
                return new SolidColorBrush(Avalonia.Media.Color.FromArgb(
                    (byte)color.Alpha,
                    (byte)color.Red,
                    (byte)color.Green,
                    (byte)color.Blue
                ));
            }
            return Brush.Parse("#FF00FF");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any solid brush maps back, also the immutable ones (Brushes.*, brushes parsed from
            // text) that are not SolidColorBrush.
            if (value is ISolidColorBrush brush)
            {
                var c = brush.Color;
                return Color.FromArgb(c.A, c.R, c.G, c.B);
            }
            return Color.FromArgb(255, 255, 0, 255);
        }
    }
}
