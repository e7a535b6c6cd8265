using System;
using System.Windows.Input;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils
{
    /// <summary>A command that always can run and runs an action.</summary>
    public sealed class Comando : ICommand
    {
        private readonly Action acao;

        public Comando(Action acao) => this.acao = acao;

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => acao();
    }
}
