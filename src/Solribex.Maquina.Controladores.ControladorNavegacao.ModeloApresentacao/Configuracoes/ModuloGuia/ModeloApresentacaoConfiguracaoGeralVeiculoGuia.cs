/*
 * View model for the maximum and minimum speeds, nullable floats compared against the values
 * loaded at construction. Saving writes both through Armazenar and moves the baselines only on
 * success. Going back restores both through their properties and then calls NavegacaoHost.Voltar.
 */
using System.Windows.Input;
using Solribex.Framework.Apresentacao.Navegacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes.ModuloGuia
{
    /// <summary>General vehicle settings: maximum and minimum speed (km/h).</summary>
    public class ModeloApresentacaoConfiguracaoGeralVeiculoGuia : ModeloApresentacaoConfiguracao
    {
        private float? velocidadeMaxima;
        private float? velocidadeMinima;
        private float maximaArmazenada;
        private float minimaArmazenada;

        public ModeloApresentacaoConfiguracaoGeralVeiculoGuia()
        {
            var armazenado = ArmazenamentoConfiguracoes.Carregar();
            // Both the edited values and the baselines start at the stored speeds, so
            // IsSalvarGeralGuia starts false.
            velocidadeMaxima = maximaArmazenada = armazenado.VelocidadeMaxima;
            velocidadeMinima = minimaArmazenada = armazenado.VelocidadeMinima;
            ComandoSalvarGuia = new Comando(Salvar);
            ComandoVoltarBase = new Comando(() =>
            {
                // Restoring through the properties, not the fields, re-announces IsSalvarGeralGuia
                // before the screen is left.
                VelocidadeMaxima = maximaArmazenada;
                VelocidadeMinima = minimaArmazenada;
                NavegacaoHost.Voltar();
            });
        }

        public float? VelocidadeMaxima
        {
            get => velocidadeMaxima;
            set
            {
                if (Definir(ref velocidadeMaxima, value))
                    Notificar(nameof(IsSalvarGeralGuia));
            }
        }

        public float? VelocidadeMinima
        {
            get => velocidadeMinima;
            set
            {
                if (Definir(ref velocidadeMinima, value))
                    Notificar(nameof(IsSalvarGeralGuia));
            }
        }

        /// <summary>True while both speeds are filled and one differs from the stored one.</summary>
        public bool IsSalvarGeralGuia =>
            velocidadeMaxima.HasValue && velocidadeMinima.HasValue &&
            (velocidadeMaxima != maximaArmazenada || velocidadeMinima != minimaArmazenada);

        public ICommand ComandoSalvarGuia { get; }

        /// <summary>Drops unsaved changes and goes back.</summary>
        public ICommand ComandoVoltarBase { get; }

        private void Salvar()
        {
            var maxima = velocidadeMaxima;
            var minima = velocidadeMinima;
            // Only the two speed fields of the reloaded settings are replaced, so the light-bar
            // and buffer values in the file are written back unchanged.
            if (!Armazenar(c =>
                {
                    c.VelocidadeMaxima = maxima.Value;
                    c.VelocidadeMinima = minima.Value;
                }))
                return;
            // Example: stored 20 and 1, edited to 25 and 1. After saving, the maximum baseline is
            // 25, so IsSalvarGeralGuia stays false until another edit.
            maximaArmazenada = maxima.Value;
            minimaArmazenada = minima.Value;
            Notificar(nameof(IsSalvarGeralGuia));
        }
    }
}
