// Stand-in for the maker's vehicle presentation model (Solribex.Maquina.Geral.ModeloVeiculo):
// the object the right guidance menu binds as ModeloControladorVeiculo, with the values it reads.
using System.Collections.ObjectModel;
using Solribex.Framework;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloBase.Trabalhos.Dados;

namespace Solribex.Maquina.Geral.ModeloVeiculo.Apresentacao
{
    public class ModeloControlador : ObjetoNotificavel
    {
        private ModeloControladorNavegacao controladorNavegacao = new ModeloControladorNavegacao();
        private DadosControladorNavegacao dados = new DadosControladorNavegacao();
        private ModeloSetaDirecao setaDirecao = new ModeloSetaDirecao();
        private ShapeCurva curvaSelecionada;

        /// <summary>Holds the saved lines (BoxLinhasGuardadas).</summary>
        public ModeloControladorNavegacao ControladorNavegacao
        {
            get => controladorNavegacao;
            set => Definir(ref controladorNavegacao, value);
        }

        /// <summary>Live guidance data: distance to the line, automatic free curve, recording state.</summary>
        public DadosControladorNavegacao Dados
        {
            get => dados;
            set => Definir(ref dados, value);
        }

        /// <summary>The direction arrow at the top of the guidance view.</summary>
        public ModeloSetaDirecao SetaDirecao
        {
            get => setaDirecao;
            set => Definir(ref setaDirecao, value);
        }

        /// <summary>The line selected in the saved-lines list (two-way).</summary>
        public ShapeCurva CurvaSelecionada
        {
            get => curvaSelecionada;
            set => Definir(ref curvaSelecionada, value);
        }
    }

    public class ModeloControladorNavegacao : ObjetoNotificavel
    {
        private ObservableCollection<ShapeCurva> boxLinhasGuardadas = new ObservableCollection<ShapeCurva>();

        public ObservableCollection<ShapeCurva> BoxLinhasGuardadas
        {
            get => boxLinhasGuardadas;
            set => Definir(ref boxLinhasGuardadas, value);
        }
    }

    public class DadosControladorNavegacao : ObjetoNotificavel
    {
        private float distanciaLinha;
        private bool curvaLivreAutomatica;
        private bool gravandoLinha;

        /// <summary>Distance from the vehicle to the guidance line, in metres.</summary>
        public float DistanciaLinha
        {
            get => distanciaLinha;
            set => Definir(ref distanciaLinha, value);
        }

        /// <summary>Automatic free-curve mode (the toggle writes it back).</summary>
        public bool CurvaLivreAutomatica
        {
            get => curvaLivreAutomatica;
            set => Definir(ref curvaLivreAutomatica, value);
        }

        /// <summary>True while a line is being recorded; saved-line actions are blocked meanwhile.</summary>
        public bool GravandoLinha
        {
            get => gravandoLinha;
            set => Definir(ref gravandoLinha, value);
        }
    }

    public class ModeloSetaDirecao : ObjetoNotificavel
    {
        private bool visivel;
        private float distancia;
        private double angulo;

        public bool Visivel
        {
            get => visivel;
            set => Definir(ref visivel, value);
        }

        /// <summary>Distance shown above the arrow, in metres.</summary>
        public float Distancia
        {
            get => distancia;
            set => Definir(ref distancia, value);
        }

        /// <summary>Arrow rotation in degrees.</summary>
        public double Angulo
        {
            get => angulo;
            set => Definir(ref angulo, value);
        }
    }
}
