// Stand-in for the maker's UI kit (Solribex.Apresentacao.Avalonia): replaces the kit's
// BoxValorLabel as far as the project uses it, that is its three attached icon dictionaries
// (name -> icon geometry) that a screen's DataContext object carries for the guide buttons.
using System.Collections.Generic;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia;

public class BoxValorLabel : Control
{
    public static readonly AttachedProperty<Dictionary<string, Geometry>> IconesAlertaDesenhosDictionaryProperty =
        AvaloniaProperty.RegisterAttached<BoxValorLabel, AvaloniaObject, Dictionary<string, Geometry>>("IconesAlertaDesenhosDictionary");
    public static readonly AttachedProperty<Dictionary<string, Geometry>> IconsDesenhosDictionaryProperty =
        AvaloniaProperty.RegisterAttached<BoxValorLabel, AvaloniaObject, Dictionary<string, Geometry>>("IconsDesenhosDictionary");
    public static readonly AttachedProperty<Dictionary<string, Geometry>> IconsOutlineDesenhosDictionaryProperty =
        AvaloniaProperty.RegisterAttached<BoxValorLabel, AvaloniaObject, Dictionary<string, Geometry>>("IconsOutlineDesenhosDictionary");

    public static Dictionary<string, Geometry> GetIconesAlertaDesenhosDictionary(AvaloniaObject o) => o.GetValue(IconesAlertaDesenhosDictionaryProperty);
    public static void SetIconesAlertaDesenhosDictionary(AvaloniaObject o, Dictionary<string, Geometry> v) => o.SetValue(IconesAlertaDesenhosDictionaryProperty, v);
    public static Dictionary<string, Geometry> GetIconsDesenhosDictionary(AvaloniaObject o) => o.GetValue(IconsDesenhosDictionaryProperty);
    public static void SetIconsDesenhosDictionary(AvaloniaObject o, Dictionary<string, Geometry> v) => o.SetValue(IconsDesenhosDictionaryProperty, v);
    public static Dictionary<string, Geometry> GetIconsOutlineDesenhosDictionary(AvaloniaObject o) => o.GetValue(IconsOutlineDesenhosDictionaryProperty);
    public static void SetIconsOutlineDesenhosDictionary(AvaloniaObject o, Dictionary<string, Geometry> v) => o.SetValue(IconsOutlineDesenhosDictionaryProperty, v);
}
