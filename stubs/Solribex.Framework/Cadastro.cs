// Stand-in for the maker's registry domain (Solribex.Maquina.Cadastro): the navigation controller
// kind and a saved guidance line (curve).
using Solribex.Framework;

namespace Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador
{
    /// <summary>The kind of machine the navigation controller runs on.</summary>
    public enum IdentidadeTipoControladorNavegacao
    {
        MaquinaVeiculo,
        MaquinaLivre
    }
}

namespace Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloBase.Trabalhos.Dados
{
    /// <summary>A saved guidance line: its name and whether it is shown (hidden lines stay in the list).</summary>
    public class ShapeCurva : ObjetoNotificavel
    {
        private string nome;
        private bool isVisible = true;

        public ShapeCurva(string nome, bool isVisible = true)
        {
            this.nome = nome;
            this.isVisible = isVisible;
        }

        public string Nome
        {
            get => nome;
            set => Definir(ref nome, value);
        }

        public bool IsVisible
        {
            get => isVisible;
            set => Definir(ref isVisible, value);
        }

        public override string ToString() => Nome;
    }
}
