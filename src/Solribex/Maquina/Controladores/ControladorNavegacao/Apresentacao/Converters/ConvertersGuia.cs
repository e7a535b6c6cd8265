using Avalonia.Data.Converters;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.PlaneAngle;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Avalonia.Platform;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloBase.Trabalhos.Dados;
using Solribex.Mathematics.Model.Dimensions;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Color = System.Drawing.Color;
using Decimal = System.Decimal;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Converters
{
    public static class ConvertersGuia
    {
        // Todos os converters das Labels da Navegação Guia foram feitos aqui
        // Não coloque LabelConverter no código sem verificar se ele já está aqui!
        // Pode usar um Converter na Binding mes mo sem ele ser estático, mas dae não precisa ter o name do Converter

        private static Avalonia.Media.Imaging.Bitmap? tratorEsquerda;
        /// <summary>
        /// The three tractor bitmaps are static, so they are shared by every converter instance and
        /// stay loaded once they have been opened.
        /// </summary>
        private static Avalonia.Media.Imaging.Bitmap? tratorCentro;
        private static Avalonia.Media.Imaging.Bitmap? tratorDireita;
        /// <summary>
        /// The property body builds a new converter on every read, but all of them use the static
        /// bitmaps above. Only the sign of the offset matters: -3 gives Ilustracaotrator2, 0 gives
        /// Ilustracaotrator1 and 5 gives Ilustracaotrator3.
        /// </summary>
        public static FuncValueConverter<int, Avalonia.Media.Imaging.Bitmap> DeslocamentoXTratorImagem => new FuncValueConverter<int, Avalonia.Media.Imaging.Bitmap>(num =>
        {
            // Each image is opened from the assets only while its field is still null, so the
            // first conversion loads all three and later conversions reuse them.
            if (tratorEsquerda == null)
                tratorEsquerda = new Avalonia.Media.Imaging.Bitmap(AssetLoader.Open(new Uri("avares://Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao/Assets/Ilustracaotrator2.png"), null));

            if (tratorCentro == null)
                tratorCentro = new Avalonia.Media.Imaging.Bitmap(AssetLoader.Open(new Uri("avares://Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao/Assets/Ilustracaotrator1.png"), null));

            if (tratorDireita == null)
                tratorDireita = new Avalonia.Media.Imaging.Bitmap(AssetLoader.Open(new Uri("avares://Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao/Assets/Ilustracaotrator3.png"), null));

            if (num < 0) return tratorEsquerda;
            if (num > 0) return tratorDireita;
            return tratorCentro;
        });

        /// <summary>
        /// Compares the name by string equality against the three StringsNavegacao priority names
        /// and maps each to a fixed color; null or any other name gives a transparent background.
        /// </summary>
        public static FuncValueConverter<string, IBrush> PrioridadeToBackgroundConverter { get; } = new FuncValueConverter<string, IBrush>(name =>
        {
            if (name == null) return Brushes.Transparent;
            if (name == StringsNavegacao.AltaPrioridade)
            {
                // HexToColor reads six digits as opaque RGB, so the brush gets alpha 255; the
                // second SolidColorBrush argument is an opacity of 1.
                Color cor = VeiculoExtensions.HexToColor("#FF575D");
                return new SolidColorBrush(Avalonia.Media.Color.FromArgb(cor.A, cor.R, cor.G, cor.B), 1);
            }
            if (name == StringsNavegacao.MediaPrioridade)
            {
                Color mediaPrioridade = VeiculoExtensions.HexToColor("#FFEDB2");
                return new SolidColorBrush(Avalonia.Media.Color.FromArgb(mediaPrioridade.A, mediaPrioridade.R, mediaPrioridade.G, mediaPrioridade.B), 1);
            }
            if (name == StringsNavegacao.BaixaPrioridade)
            {
                Color baixaPrioridade = VeiculoExtensions.HexToColor("#76FD9E");
                return new SolidColorBrush(Avalonia.Media.Color.FromArgb(baixaPrioridade.A, baixaPrioridade.R, baixaPrioridade.G, baixaPrioridade.B), 1);
            }
            return Brushes.Transparent;
        });

        /// <summary>
        /// Only the high-priority name gets white text. Any other non-null name gets black, unknown
        /// names included, even though their background is transparent.
        /// </summary>
        public static FuncValueConverter<string, IBrush> PrioridadeToForegroundConverter { get; } = new FuncValueConverter<string, IBrush>(name =>
        {
            if (name == null) return Brushes.Transparent;
            return name == StringsNavegacao.AltaPrioridade ? Brushes.White : Brushes.Black;
        });


        /// <summary>
        /// A three-state mapping: null gives gray, while true and false each get their own fixed
        /// color. The Off converter below maps the same three states to different colors.
        /// </summary>
        public static FuncValueConverter<bool?, IBrush> BooleanToCorteStatusOnColorConverter { get; } = new FuncValueConverter<bool?, IBrush>(corte =>
        {
            if (!corte.HasValue)
            {
                return Brushes.Gray; // Convert gray color to Brush
            }

            if (corte.Value)
            {
                Color cor = VeiculoExtensions.HexToColor("#76FD9E");
                return new SolidColorBrush(Avalonia.Media.Color.FromArgb(cor.A, cor.R, cor.G, cor.B), 1);

            }
            else
            {
                Color cor = VeiculoExtensions.HexToColor("#5DE4FF");
                return new SolidColorBrush(Avalonia.Media.Color.FromArgb(cor.A, cor.R, cor.G, cor.B), 1);
            }
        });

        public static FuncValueConverter<bool?, IBrush> BooleanToCorteStatusOffColorConverter { get; } = new FuncValueConverter<bool?, IBrush>(corte =>
        {
            if (!corte.HasValue)
            {
                return Brushes.Gray; // Convert Status null to Gray
            }

            if (corte.Value)
            {
                Color cor = VeiculoExtensions.HexToColor("#E20613");
                return new SolidColorBrush(Avalonia.Media.Color.FromArgb(cor.A, cor.R, cor.G, cor.B), 1); // Convert status true to red color
            }
            else
            {
                // This string has no leading '#'. HexToColor only trims '#' when one is present,
                // so both forms parse the same way.
                Color cor = VeiculoExtensions.HexToColor("FCBB64");
                return new SolidColorBrush(Avalonia.Media.Color.FromArgb(cor.A, cor.R, cor.G, cor.B), 1); // Convert status false to orange color
            }
        });

        /// <summary>
        /// Rounds to one decimal and appends '%' using the invariant culture, so 12.34 gives
        /// "12.3%" with a point as separator. A whole value prints without decimals, so 12 gives
        /// "12%", while null gives "0.0%".
        /// </summary>
        public static FuncValueConverter<Percent?, string> PercentToStringConverter { get; } = new FuncValueConverter<Percent?, string>(num =>
        {
            if (num != null)
            {
                return float.Round(num.Value.Value, 1).ToString(CultureInfo.InvariantCulture) + "%";
            }
            // This switch is reached only when num is null, so both arms return the same text; the
            // same fallback pattern recurs in the converters below.
            return num switch
            {
                null => "0.0%",
                _ => "0.0%"
            };
        });
        /// <summary>
        /// Rounds the area to two decimals, so 1.236 gives 1.24. Null gives 0 rather than null,
        /// which means the bound control always receives a number.
        /// </summary>
        public static FuncValueConverter<Hectare?, float?> HectareToFloatConverter { get; } = new FuncValueConverter<Hectare?, float?>(num =>
        {
            if (num != null)
            {
                return float.Round(((float?) num.Value.Value).Value, 2);
            }
            return num switch
            {
                null => 0f,
                _ => 0f
            };
        });
        /// <summary>
        /// Rounds to two decimals with no lower cutoff, unlike KilometerPerHourToFloatConverter,
        /// which zeroes small speeds and keeps one decimal.
        /// </summary>
        public static FuncValueConverter<KilometrePerHour?, float?> VelocidadeToFloatConverter { get; } = new FuncValueConverter<KilometrePerHour?, float?>(num =>
        {
            if (num != null)
            {
                return float.Round(((float?)num.Value.Value).Value, 2);
            }
            return num switch
            {
                null => 0f,
                _ => 0f
            };
        });
        /// <summary>
        /// The same two-decimal rounding as the hectare converter, but for a raw float; null gives
        /// 0.
        /// </summary>
        public static FuncValueConverter<float?, float?> FloatHectareToFloatConverter { get; } = new FuncValueConverter<float?, float?>(num =>
        {
            if (num != null)
            {
                return float.Round(num.Value, 2);
            }
            return num switch
            {
                null => 0f,
                _ => 0f
            };
        });

        /// <summary>
        /// Gives the button text for a saved line. When no curve is selected, or the selected curve
        /// is visible, it gives the hide text; a hidden curve gives the show text.
        /// </summary>
        public static FuncValueConverter<ShapeCurva, string> LinhaGuardadaToApagarTextConverter { get; } = new FuncValueConverter<ShapeCurva, string>(curvaSelecionada =>
        {
            if (curvaSelecionada == null || curvaSelecionada.IsVisible)
            {
                return StringsNavegacao.Ocultar;
            }
            else
            {
                return StringsNavegacao.Mostrar;
            }
        });

        /// <summary>
        /// Null becomes 0 before Math.Abs, so -2.5 gives 2.5 and null gives 0.
        /// </summary>
        public static FuncValueConverter<float?, float?> FloatAbsoluteConverter { get; } = new FuncValueConverter<float?, float?>(num => Math.Abs(num.GetValueOrDefault()));


        /// <summary>
        /// Rounds to two decimals and formats with the invariant culture plus " ha", so 3.456 gives
        /// "3.46 ha". A whole number prints without decimals, so 3 gives "3 ha" while null gives
        /// "0.00 ha".
        /// </summary>
        public static FuncValueConverter<Hectare?, string> HectareToStringConverter { get; } = new FuncValueConverter<Hectare?, string>(num =>
        {
            if (num != null)
            {
                return float.Round(((float?)num.Value.Value).Value, 2).ToString(CultureInfo.InvariantCulture) + " ha";
            }
            return num switch
            {
                null => "0.00 ha",
                _ => "0.00 ha"
            };
        });


        /// <summary>
        /// Rounds as a double to one decimal using the invariant culture, so 45.06 gives "45.1º"
        /// and null gives "0.0º".
        /// </summary>
        public static FuncValueConverter<ArcDegree?, string> ArcDegreeToStringConverter { get; } = new FuncValueConverter<ArcDegree?, string>(num =>
        {
            if (num != null)
            {
                return Math.Round(((double?)num.Value.Value).Value, 1).ToString(CultureInfo.InvariantCulture) + "º";
            }
            return num switch
            {
                null => "0.0º",
                _ => "0.0º"
            };
        });
        /// <summary>
        /// Decodes the byte array through a MemoryStream into a new bitmap on every conversion;
        /// null data gives null.
        /// </summary>
        public static FuncValueConverter<byte[], Avalonia.Media.Imaging.Bitmap> MemoryStreamToBitmapConverter { get; } = new FuncValueConverter<byte[], Avalonia.Media.Imaging.Bitmap>(data =>
        {
            return data != null ? new Avalonia.Media.Imaging.Bitmap(new MemoryStream(data)) : null;
        });

        /// <summary>
        /// Rounds the distance to two decimals, so 12.345 gives 12.35 (the float value may sit
        /// slightly off, e.g. 12.344999, and round to 12.34); null gives 0.
        /// </summary>
        public static FuncValueConverter<Kilometre?, float?> KilometerToFloatConverter { get; } = new FuncValueConverter<Kilometre?, float?>(num =>
        {
            if (num != null)
            {
                return float.Round(((float?) num.Value.Value).Value, 2);
            }
            return num switch
            {
                null => 0f,
                _ => 0f
            };
        });
        /// <summary>
        /// Parses Avalonia path markup with Geometry.Parse. Null text gives null, and so does text
        /// that fails to parse; in that case the exception is written to the console instead of
        /// leaving the converter. GeometriaDe calls this converter directly, so icon lookups share
        /// the same rule.
        /// </summary>
        public static FuncValueConverter<string, Avalonia.Media.Geometry> StringToGeometryConverter { get; } = new FuncValueConverter<string, Avalonia.Media.Geometry>(stringGeometry =>
        {
            try
            {
                if (stringGeometry != null)
                {

                    return Avalonia.Media.Geometry.Parse(stringGeometry);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
            return null;
        });
        /// <summary>
        /// Expects "left,top,right,bottom" with invariant-culture numbers, so "4,8,4,0" gives
        /// Thickness(4,8,4,0). NumberStyles.Float allows spaces around each part, so "4, 8, 4, 0"
        /// also parses. Null, empty text, a count other than four, or any unreadable part gives a
        /// zero thickness.
        /// </summary>
        public static FuncValueConverter<string, Avalonia.Thickness?> StringToThicknessConverter { get; } = new FuncValueConverter<string, Avalonia.Thickness?>(thickness =>
        {
            if (thickness == null || thickness.Length <= 0) return new Avalonia.Thickness(0);
            var parts = thickness.Split(',');

            // Ensure there are exactly four parts
            if (parts.Length == 4 &&
                float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float left) &&
                float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float top) &&
                float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float right) &&
                float.TryParse(parts[3], NumberStyles.Float, CultureInfo.InvariantCulture, out float bottom))
            {
                return new Avalonia.Thickness(left, top, right, bottom);
            }
            return new Avalonia.Thickness(0);
        });
        /// <summary>
        /// A lifted comparison: null &gt;= 0 is false. So null and -1 give false, and any index
        /// from 0 upward gives true.
        /// </summary>
        public static FuncValueConverter<int?, bool?> IndexSelectedToBoolConverter { get; } = new FuncValueConverter<int?, bool?>(num =>
        {
            return num >= 0;
        });


        /// <summary>
        /// This converter and the next two share a rule: a column count of exactly 1 picks the
        /// narrow layout, and any other count, null included, picks the wide one. Here that is a
        /// bottom margin of 20 versus none.
        /// </summary>
        public static FuncValueConverter<int?, Avalonia.Thickness?> ColumnsToThicknessConverter { get; } = new FuncValueConverter<int?, Avalonia.Thickness?>(num =>
        {
            return num switch
            {
                1 => new Avalonia.Thickness(0, 0, 0, 20),
                _ => new Avalonia.Thickness(0d),
            };
        });
        /// <summary>
        /// Gives a uniform thickness of 12 on all sides for one column and 24 otherwise.
        /// </summary>
        public static FuncValueConverter<int?, Avalonia.Thickness?> ColumnsToButtonsConverter { get; } = new FuncValueConverter<int?, Avalonia.Thickness?>(num =>
        {
            return new Avalonia.Thickness(num switch
            {
                1 => 12d,
                _ => 24d,
            });
        });
        /// <summary>
        /// Gives a width of 200 for one column and 339 otherwise.
        /// </summary>
        public static FuncValueConverter<int?, double?> ColumnsToWidthConverter { get; } = new FuncValueConverter<int?, double?>(num =>
        {
            return num switch
            {
                1 => 200d,
                _ => 339d,
            };
        });
        /// <summary>
        /// Rounds a raw float distance to two decimals; null gives 0.
        /// </summary>
        public static FuncValueConverter<float?, float?> FloatKilometerToFloatConverter { get; } = new FuncValueConverter<float?, float?>(num =>
        {
            if (num != null)
            {
                return float.Round(num.Value, 2);
            }
            return num switch
            {
                null => 0f,
                _ => 0f
            };
        });
        /// <summary>
        /// The interpolation formats with the current culture, not the invariant one, so 1.25 can
        /// show as "1,25 Km" under a comma-decimal culture. Null gives the fixed text "0.0 km".
        /// </summary>
        public static FuncValueConverter<Kilometre?, string> KilometerToStringConverter { get; } = new FuncValueConverter<Kilometre?, string>(num =>
        {
            if (num != null)
            {
                return $"{float.Round(((float)num.Value.Value), 2)} Km";
            }
            return num switch
            {
                null => "0.0 km",
                _ => "0.0 km"
            };
        });

        /// <summary>
        /// True gives a top margin of -270; false and null give -2000, which shifts the element
        /// much further up.
        /// </summary>
        public static FuncValueConverter<bool?, Avalonia.Thickness?> BooleanToMarginConverter { get; } = new FuncValueConverter<bool?, Avalonia.Thickness?>(num =>
        {
            return num switch
            {
                true => new Avalonia.Thickness(0, -270d, 0, 0),
                _ => new Avalonia.Thickness(0, -2000d, 0, 0)
            };
        });

        /// <summary>
        /// num?.Value is null for a null input, and null &gt; 0.4f is false, so null gives 0.
        /// Speeds at or below 0.4 also give 0, while higher ones round to one decimal: 3.27 gives
        /// 3.3.
        /// </summary>
        public static FuncValueConverter<KilometrePerHour?, float?> KilometerPerHourToFloatConverter { get; } = new FuncValueConverter<KilometrePerHour?, float?>(num =>
        {
            if (num?.Value > 0.4f)
            {
                return float.Round(num.Value.Value, 1);
            }

            return 0f;
        });

        /// <summary>
        /// Splits a count of seconds into hours, minutes and whole seconds, truncating the
        /// fraction, and pads each part to two digits. For example, 3725.9 gives 1 h, then 125.9 s
        /// remain, giving 2 min, then 5.9 s, so the result is "01:02:05". Hours have no cap, so
        /// 360000 gives "100:00:00". The code expects a non-negative count.
        /// </summary>
        public static FuncValueConverter<float?, string> SecondToHourToStringConverter { get; } =
            new FuncValueConverter<float?, string>(num =>
            {
                if (num != null)
                {
                    var time = num.Value;
                    var hours = (int)(time / 3600);
                    time %= 3600;
                    var minutes = (int)(time / 60);
                    time %= 60;
                    var seconds = (int)time;

                    var hoursDisplay = hours < 10 ? $"0{hours}" : $"{hours}";
                    var minutesDisplay = minutes < 10 ? $"0{minutes}" : $"{minutes}";
                    var secondsDisplay = seconds < 10 ? $"0{seconds}" : $"{seconds}";

                    return $"{hoursDisplay}:{minutesDisplay}:{secondsDisplay}";
                }

                return "00:00:00";
            });

        /// <summary>
        /// Gives true whenever a value is present, 0 included; only null gives false.
        /// </summary>
        public static FuncValueConverter<float?, bool> FloatToBoolConverter { get; } = new FuncValueConverter<float?, bool>(num =>
        {
            if (num != null)
            {
                return true;
            }

            return false;
        });


        /// <summary>
        /// Gives true when the collection is null or empty and false once it holds at least one
        /// item.
        /// </summary>
        public static FuncValueConverter<ICollection, bool> ObservableCollectionToNotBooleanConverter { get; } = new FuncValueConverter<ICollection, bool>(collection =>
        {
            if (collection != null && collection.Count > 0)
            {
                return false;
            }

            return true;
        });




        /// <summary>
        /// Appends the section number after a space, so 3 gives the Secao text followed by " 3";
        /// null gives the bare Secao text.
        /// </summary>
        public static FuncValueConverter<int?, string> SecaoNumConverter { get; } = new FuncValueConverter<int?, string>(num =>
        {
            if (num != null)
            {
                return StringsNavegacao.Secao + " " + num.Value;
            }
            return StringsNavegacao.Secao;
        });

        /// <summary>
        /// Copies all four System.Drawing channels, alpha included, into a new brush with opacity
        /// 1; null gives a transparent brush.
        /// </summary>
        public static FuncValueConverter<Color?, IBrush> ColorToIbrushConverter { get; } = new FuncValueConverter<Color?, IBrush>(num =>
        {
            if (num != null)
            {
                return new SolidColorBrush(Avalonia.Media.Color.FromArgb(num.Value.A, num.Value.R, num.Value.G, num.Value.B), 1);
            }

            return Brushes.Transparent;
        });

        /// <summary>
        /// Converts metres to centimetres rounded to one decimal, so 0.1234 gives 12.3.
        /// </summary>
        public static FuncValueConverter<float, float?> FloatMeterToFloatCentimeterConverter { get; } =
            new FuncValueConverter<float, float?>(num =>
            {
                return float.Round(num * 100f, 1);
            });

        /// <summary>
        /// The icon of a guide item from its CaminhoIcone: the Geometry resource of the application
        /// under that key, else the text read as path data. Null, empty or unreadable text gives no
        /// icon.
        /// </summary>
        public static FuncValueConverter<string, Avalonia.Media.Geometry> IconPathToDesenho { get; } = new FuncValueConverter<string, Avalonia.Media.Geometry>(caminho =>
        {
            if (string.IsNullOrWhiteSpace(caminho)) return null;
            // The text is first tried as an application resource key, and a match is used only
            // when it is a Geometry. Without a current application, only parsing is tried.
            if (Avalonia.Application.Current != null &&
                Avalonia.Application.Current.TryGetResource(caminho, null, out var recurso) &&
                recurso is Avalonia.Media.Geometry geometria)
            {
                return geometria;
            }
            // Text that names no Geometry resource is parsed as path markup, which gives null when
            // it cannot be read.
            return GeometriaDe(caminho);
        });

        /// <summary>
        /// The second icon of a guide item (its alert icon). The values are: the item, its
        /// NomeAlerta, the alert icons by name, the active alerts, the icons by name and, for the
        /// pressed state, the outline icons by name. An item without NomeAlerta has no second icon;
        /// while its alert is among the active ones it shows the alert icon, otherwise its icon by
        /// that name (the outline one when given). A name missing from the dictionaries gives none.
        /// </summary>
        public static FuncMultiValueConverter<object, Avalonia.Media.Geometry> IconesGuia { get; } = new FuncMultiValueConverter<object, Avalonia.Media.Geometry>((IReadOnlyList<object> valores) =>
        {
            // Reads a binding value by position. A missing position and
            // AvaloniaProperty.UnsetValue both give null, so a shorter or not yet resolved value
            // list does not throw.
            object Valor(int indice) => valores.Count > indice && valores[indice] != Avalonia.AvaloniaProperty.UnsetValue ? valores[indice] : null;

            // A string in position 1 takes precedence over the NomeAlerta read from the item in
            // position 0.
            var nome = Valor(1) as string ?? (Valor(0) as BotaoBarraInfo3D)?.NomeAlerta;
            if (string.IsNullOrEmpty(nome)) return null;

            var alertaAtivo = false;
            if (Valor(3) is IEnumerable alertas)
            {
                foreach (var alerta in alertas)
                {
                    // An alert matches by Equals or by its ToString text, so a non-string alert
                    // value whose text equals the name also counts as active.
                    if (alerta != null && (Equals(alerta, nome) || alerta.ToString() == nome))
                    {
                        alertaAtivo = true;
                        break;
                    }
                }
            }

            // The order of these checks sets the precedence: the alert icon while the alert is
            // active, then the outline icon, then the plain icon. A name missing from one
            // dictionary falls through to the next check.
            if (alertaAtivo && Valor(2) is IDictionary iconesAlerta && iconesAlerta.Contains(nome))
                return GeometriaDe(iconesAlerta[nome]);
            if (Valor(5) is IDictionary iconesContorno && iconesContorno.Contains(nome))
                return GeometriaDe(iconesContorno[nome]);
            if (Valor(4) is IDictionary icones && icones.Contains(nome))
                return GeometriaDe(icones[nome]);
            return null;
        });

        /// <summary>
        /// A Geometry as it is; text read as path data by StringToGeometryConverter (null when it
        /// cannot be read).
        /// </summary>
        private static Avalonia.Media.Geometry GeometriaDe(object desenho) =>
            desenho as Avalonia.Media.Geometry ??
            (Avalonia.Media.Geometry)StringToGeometryConverter.Convert(desenho as string, typeof(Avalonia.Media.Geometry), null, CultureInfo.InvariantCulture);
    }

    public static class VeiculoExtensions
    {
        /// <summary>
        /// Adds each source item in order through ICollection.Add. A null source or destination
        /// makes the call return without doing anything, and duplicates are added unless the
        /// destination itself rejects them.
        /// </summary>
        public static void AddRange<T>(this ICollection<T> destination, IEnumerable<T> source)
        {
            if (source is null || destination is null)
            {
                return;
            }

            foreach (var item in source)
            {
                destination.Add(item);
            }
        }

        /// <summary>
        /// Parses "RRGGBB" or "AARRGGBB", with alpha first, into a System.Drawing color; for
        /// example, "#80102030" gives alpha 128, red 16, green 32 and blue 48. TrimStart removes
        /// every leading '#', so "##102030" parses too. Any other length throws ArgumentException,
        /// a non-hex digit makes Convert.ToByte throw, and null throws on TrimStart.
        /// </summary>
        public static Color HexToColor(string hex)
        {
            // Remove the '#' symbol if present
            hex = hex.TrimStart('#');

            // Default to full opacity
            byte alpha = 255;
            byte red, green, blue;

            // Handle 6-character hex
            if (hex.Length == 6)
            {
                red = Convert.ToByte(hex.Substring(0, 2), 16);
                green = Convert.ToByte(hex.Substring(2, 2), 16);
                blue = Convert.ToByte(hex.Substring(4, 2), 16);
            }
            // Handle 8-character hex with alpha channel
            else if (hex.Length == 8)
            {
                alpha = Convert.ToByte(hex.Substring(0, 2), 16); // AA
                red = Convert.ToByte(hex.Substring(2, 2), 16);   // RR
                green = Convert.ToByte(hex.Substring(4, 2), 16); // GG
                blue = Convert.ToByte(hex.Substring(6, 2), 16);  // BB
            }
            else
            {
                throw new ArgumentException("Invalid hex color format. Must be 6 or 8 characters long.");
            }

            return Color.FromArgb(alpha, red, green, blue);
        }
    }
}
