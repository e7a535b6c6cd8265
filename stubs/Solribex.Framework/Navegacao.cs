// Stand-in for the host program's screen navigation (the terminal shell): no UI. Every move is
// recorded in UltimoDestino and announced through the Navegou event.
using System;
using Solribex.Framework;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador;

namespace Solribex.Framework.Apresentacao.Navegacao
{
    public static class NavegacaoHost
    {
        /// <summary>Raised with the destination on every navigation.</summary>
        public static event Action<string> Navegou;

        /// <summary>The last destination, or null before any navigation.</summary>
        public static string UltimoDestino { get; private set; }

        /// <summary>The settings menu of a vehicle machine.</summary>
        public static TelaNavegacao TelaShift { get; set; } = new TelaNavegacao("TelaShift");

        /// <summary>The settings menu of a free machine.</summary>
        public static TelaNavegacao TelaShiftLivre { get; set; } = new TelaNavegacao("TelaShiftLivre");

        /// <summary>The state of the running navigation controller (which kind of machine).</summary>
        public static MaquinaEstadoControladorNavegacao MaquinaEstado { get; set; } = new MaquinaEstadoControladorNavegacao();

        public static void Navegar(string destino)
        {
            UltimoDestino = destino;
            Navegou?.Invoke(destino);
        }

        /// <summary>Back to the previous screen.</summary>
        public static void Voltar() => Navegar("Voltar");
    }

    /// <summary>A host screen with a settings panel.</summary>
    public class TelaNavegacao
    {
        public TelaNavegacao(string nome) => Nome = nome;

        public string Nome { get; }

        /// <summary>Shows the screen's settings panel: announces "Nome.StackPanelConfiguracoes".</summary>
        public void StackPanelConfiguracoes() => NavegacaoHost.Navegar(Nome + ".StackPanelConfiguracoes");
    }

    public class MaquinaEstadoControladorNavegacao : ObjetoNotificavel
    {
        private IdentidadeTipoControladorNavegacao vIdentidadeTipoControladorNavegacao = IdentidadeTipoControladorNavegacao.MaquinaVeiculo;

        public IdentidadeTipoControladorNavegacao VIdentidadeTipoControladorNavegacao
        {
            get => vIdentidadeTipoControladorNavegacao;
            set => Definir(ref vIdentidadeTipoControladorNavegacao, value);
        }
    }
}
