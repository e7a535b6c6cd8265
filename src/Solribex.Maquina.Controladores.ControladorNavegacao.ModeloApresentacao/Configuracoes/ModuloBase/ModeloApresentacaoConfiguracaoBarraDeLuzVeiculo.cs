/*
 * View model for the light-bar settings screen, editing LED spacing and automatic realignment as
 * nullable ints so an empty field stays distinct from zero. The constructor loads the stored
 * settings once and keeps a copy of both values, and PodeSalvar compares the edits against that
 * copy. ComandoSalvar writes both values through Armazenar and moves the copy forward only when
 * storing succeeds. ComandoVoltarNavegacao first restores the copy, then returns to the settings
 * panel of the host type reported by the state machine.
 */
using System.Windows.Input;
using Solribex.Framework.Apresentacao.Navegacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes.ModuloBase
{
    /// <summary>Light-bar settings: LED spacing and automatic realignment (cm, whole numbers).</summary>
    public class ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo : ModeloApresentacaoConfiguracao
    {
        /// <summary>
        /// Edited values: null means the field is empty, which keeps PodeSalvar false.
        /// </summary>
        private int? distanciaEntreLeds;
        private int? realinhamentoAutomatico;
        /// <summary>
        /// The last values known to be in the file. They are the baseline for PodeSalvar and what
        /// Descartar restores.
        /// </summary>
        private int distanciaArmazenada;
        private int realinhamentoArmazenado;

        public ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo()
        {
            var armazenado = ArmazenamentoConfiguracoes.Carregar();
            distanciaEntreLeds = distanciaArmazenada = armazenado.DistanciaEntreLeds;
            realinhamentoAutomatico = realinhamentoArmazenado = armazenado.RealinhamentoAutomatico;
            // These read NavegacaoHost once, at construction. A later replacement of those host
            // objects is not seen unless these properties are set again.
            VMaquinaEstadoControladorNavegacao = NavegacaoHost.MaquinaEstado;
            StackPanelTelaShift = NavegacaoHost.TelaShift;
            StackPanelTelaShiftLivre = NavegacaoHost.TelaShiftLivre;
            ComandoSalvar = new Comando(Salvar);
            ComandoVoltarNavegacao = new Comando(() =>
            {
                // Discarding first means the fields show the stored values again before the screen
                // is left.
                Descartar();
                VoltarConfiguracoes();
            });
        }

        public int? DistanciaEntreLeds
        {
            get => distanciaEntreLeds;
            set
            {
                // Definir returns false for an equal value, so the save state is re-announced only
                // on a real change.
                if (Definir(ref distanciaEntreLeds, value))
                    NotificarSalvar();
            }
        }

        public int? RealinhamentoAutomatico
        {
            get => realinhamentoAutomatico;
            set
            {
                if (Definir(ref realinhamentoAutomatico, value))
                    NotificarSalvar();
            }
        }

        /// <summary>True while both values are filled and one differs from the stored one.</summary>
        public bool PodeSalvar =>
            distanciaEntreLeds.HasValue && realinhamentoAutomatico.HasValue &&
            (distanciaEntreLeds != distanciaArmazenada || realinhamentoAutomatico != realinhamentoArmazenado);

        /// <summary>Same as <see cref="PodeSalvar"/>.</summary>
        public bool IsSalvarEnabled => PodeSalvar;

        public ICommand ComandoSalvar { get; }

        /// <summary>"Fechar" of the not-saved pop-up: drops the changes and goes back.</summary>
        public ICommand ComandoVoltarNavegacao { get; }

        public MaquinaEstadoControladorNavegacao VMaquinaEstadoControladorNavegacao { get; set; }
        public TelaNavegacao StackPanelTelaShift { get; set; }
        public TelaNavegacao StackPanelTelaShiftLivre { get; set; }

        private void Salvar()
        {
            // These local copies are what the lambda writes and what becomes the new baseline, so
            // the file and the baseline get the same values.
            var distancia = distanciaEntreLeds;
            var realinhamento = realinhamentoAutomatico;
            // Armazenar reloads the file, replaces only these two fields and saves, so values
            // edited by the other screens are kept. A false result means the error pop-up has
            // already been shown and the baseline stays as it was.
            if (!Armazenar(c =>
                {
                    c.DistanciaEntreLeds = distancia.Value;
                    c.RealinhamentoAutomatico = realinhamento.Value;
                }))
                return;
            // Example: stored 30 and edited to 25. After a successful save the baseline becomes
            // 25, so PodeSalvar turns false until the next edit.
            distanciaArmazenada = distancia.Value;
            realinhamentoArmazenado = realinhamento.Value;
            NotificarSalvar();
        }

        private void Descartar()
        {
            DistanciaEntreLeds = distanciaArmazenada;
            RealinhamentoAutomatico = realinhamentoArmazenado;
        }

        private void VoltarConfiguracoes()
        {
            // A null state machine, or an identity other than these two, matches no case, and then
            // nothing navigates.
            switch (VMaquinaEstadoControladorNavegacao?.VIdentidadeTipoControladorNavegacao)
            {
                case IdentidadeTipoControladorNavegacao.MaquinaVeiculo:
                    StackPanelTelaShift.StackPanelConfiguracoes();
                    break;
                case IdentidadeTipoControladorNavegacao.MaquinaLivre:
                    StackPanelTelaShiftLivre.StackPanelConfiguracoes();
                    break;
            }
        }

        /// <summary>
        /// IsSalvarEnabled only returns PodeSalvar, so both names must be raised together.
        /// </summary>
        private void NotificarSalvar()
        {
            Notificar(nameof(PodeSalvar));
            Notificar(nameof(IsSalvarEnabled));
        }
    }
}
