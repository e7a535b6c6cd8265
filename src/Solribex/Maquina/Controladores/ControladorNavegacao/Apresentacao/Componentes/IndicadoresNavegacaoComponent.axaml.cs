/*
 * Declares fifteen nullable string styled properties on a templated control, in five numbered
 * slots of a name, a value and a unit each. Each property is registered with Avalonia's property
 * system at type load, so styles, bindings and the control's template can read and set them
 * through that system rather than through plain fields.
 */
using Avalonia;
using Avalonia.Controls.Primitives;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes
{
    public partial class IndicadoresNavegacaoComponent : TemplatedControl
    {
        /// <summary>
        /// Each registration is keyed by nameof the matching member, so the property name used by
        /// XAML bindings and styles follows a rename of that member. No default is passed, so every
        /// slot starts as null until it is set.
        /// </summary>
        public static readonly StyledProperty<string?> Nome1Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Nome1));

        public static readonly StyledProperty<string?> Valor1Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Valor1));

        /// <summary>
        /// The unit is stored apart from the value, so a template can bind each one separately.
        /// Slots 2 to 5 repeat the same name, value and unit pattern.
        /// </summary>
        public static readonly StyledProperty<string?> Unit1Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Unit1));

        public static readonly StyledProperty<string?> Nome2Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Nome2));

        public static readonly StyledProperty<string?> Valor2Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Valor2));

        public static readonly StyledProperty<string?> Unit2Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Unit2));

        public static readonly StyledProperty<string?> Nome3Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Nome3));

        public static readonly StyledProperty<string?> Valor3Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Valor3));

        public static readonly StyledProperty<string?> Unit3Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Unit3));

        public static readonly StyledProperty<string?> Nome4Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Nome4));

        public static readonly StyledProperty<string?> Valor4Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Valor4));

        public static readonly StyledProperty<string?> Unit4Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Unit4));

        public static readonly StyledProperty<string?> Nome5Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Nome5));

        public static readonly StyledProperty<string?> Valor5Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Valor5));

        /// <summary>
        /// This is the last slot. A sixth would need all three properties registered under matching
        /// numbered names.
        /// </summary>
        public static readonly StyledProperty<string?> Unit5Property = AvaloniaProperty.Register<IndicadoresNavegacaoComponent, string?>(nameof(Unit5));
    }
}
