/*
 * Exposes fifteen nullable string properties on a templated Avalonia control, in three families
 * numbered 1 to 5, for a control template to bind to. Each property is a thin wrapper: its getter
 * reads and its setter writes the matching Avalonia property, so change notification, styling and
 * binding all run through the Avalonia property system rather than through fields in this class.
 */
using Avalonia;
using Avalonia.Controls.Primitives;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;

public partial class IndicadoresNavegacaoComponent : TemplatedControl
{
    /// <summary>
    /// Properties with the same number share an index across the Nome, Valor and Unit families, but
    /// nothing in this class links them, so the template decides how they pair up.
    /// </summary>
    public string? Nome1
    {
        get => GetValue(Nome1Property);
        // Writing at LocalValue priority means a value set from code or markup outranks style
        // setters and template values for this property; only animations rank above it.
        set => SetValue(Nome1Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Nome2
    {
        get => GetValue(Nome2Property);
        set => SetValue(Nome2Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Nome3
    {
        get => GetValue(Nome3Property);
        set => SetValue(Nome3Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Nome4
    {
        get => GetValue(Nome4Property);
        set => SetValue(Nome4Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Nome5
    {
        get => GetValue(Nome5Property);
        set => SetValue(Nome5Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Valor1
    {
        get => GetValue(Valor1Property);
        set => SetValue(Valor1Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Valor2
    {
        get => GetValue(Valor2Property);
        set => SetValue(Valor2Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Valor3
    {
        get => GetValue(Valor3Property);
        set => SetValue(Valor3Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Valor4
    {
        get => GetValue(Valor4Property);
        set => SetValue(Valor4Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Valor5
    {
        get => GetValue(Valor5Property);
        set => SetValue(Valor5Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Unit1
    {
        get => GetValue(Unit1Property);
        set => SetValue(Unit1Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Unit2
    {
        get => GetValue(Unit2Property);
        set => SetValue(Unit2Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Unit3
    {
        get => GetValue(Unit3Property);
        set => SetValue(Unit3Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Unit4
    {
        get => GetValue(Unit4Property);
        set => SetValue(Unit4Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }

    public string? Unit5
    {
        get => GetValue(Unit5Property);
        // Null is accepted here as in every other property and is stored as the value, so a
        // template receives null rather than an empty string.
        set => SetValue(Unit5Property, value, Avalonia.Data.BindingPriority.LocalValue);
    }
}
