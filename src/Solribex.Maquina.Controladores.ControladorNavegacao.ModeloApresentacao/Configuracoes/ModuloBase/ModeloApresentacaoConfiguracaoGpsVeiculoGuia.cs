/*
 * View model for the GPS screen's over-application buffer, a nullable float edited against the
 * value loaded at construction. Saving stores it through Armazenar and moves the baseline only
 * when storing succeeds. Going back restores the baseline and then calls NavegacaoHost.Voltar.
 */
using System.Windows.Input;
using Solribex.Framework.Apresentacao.Navegacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes.ModuloBase
{
    /// <summary>GPS settings: the over-application buffer (cm, decimal).</summary>
    public class ModeloApresentacaoConfiguracaoGpsVeiculoGuia : ModeloApresentacaoConfiguracao
    {
        private float? bufferDeSobreAplicacao;
        private float bufferArmazenado;

        public ModeloApresentacaoConfiguracaoGpsVeiculoGuia()
        {
            // The edited value and the baseline start equal, so IsSalvarGpsGuia is false until the
            // user changes the field.
            bufferDeSobreAplicacao = bufferArmazenado = ArmazenamentoConfiguracoes.Carregar().BufferDeSobreAplicacao;
            ComandoSalvarGuia = new Comando(Salvar);
            ComandoVoltarBase = new Comando(() =>
            {
                // Restoring through the property raises IsSalvarGpsGuia before leaving.
                BufferDeSobreAplicacao = bufferArmazenado;
                NavegacaoHost.Voltar();
            });
        }

        public float? BufferDeSobreAplicacao
        {
            get => bufferDeSobreAplicacao;
            set
            {
                if (Definir(ref bufferDeSobreAplicacao, value))
                    Notificar(nameof(IsSalvarGpsGuia));
            }
        }

        /// <summary>True while the buffer is filled and differs from the stored one.</summary>
        public bool IsSalvarGpsGuia => bufferDeSobreAplicacao.HasValue && bufferDeSobreAplicacao != bufferArmazenado;

        public ICommand ComandoSalvarGuia { get; }

        /// <summary>Drops unsaved changes and goes back.</summary>
        public ICommand ComandoVoltarBase { get; }

        private void Salvar()
        {
            var buffer = bufferDeSobreAplicacao;
            // Example: stored 0 and edited to 2.5. On success the baseline becomes 2.5, and
            // IsSalvarGpsGuia is raised as false.
            if (!Armazenar(c => c.BufferDeSobreAplicacao = buffer.Value))
                return;
            bufferArmazenado = buffer.Value;
            Notificar(nameof(IsSalvarGpsGuia));
        }
    }
}
