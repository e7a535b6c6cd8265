using System;
using System.Windows.Input;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes
{
    /// <summary>What the three settings view models share: the pop-up commands and the store step.</summary>
    public abstract class ModeloApresentacaoConfiguracao : ModeloNotificavel
    {
        /// <summary>Opens the success pop-up (set by the view).</summary>
        public ICommand ShowPopUpSalvar { get; set; }

        /// <summary>Opens the error pop-up (set by the view).</summary>
        public ICommand ShowPopUpErro { get; set; }

        /// <summary>
        /// Writes this screen's values into the stored settings, then opens the success pop-up, or
        /// the error pop-up when storing throws. Returns whether it stored.
        /// </summary>
        protected bool Armazenar(Action<ConfiguracoesVeiculo> escrever)
        {
            try
            {
                var configuracoes = ArmazenamentoConfiguracoes.Carregar();
                escrever(configuracoes);
                ArmazenamentoConfiguracoes.Salvar(configuracoes);
            }
            catch (Exception)
            {
                ShowPopUpErro?.Execute(null);
                return false;
            }
            ShowPopUpSalvar?.Execute(null);
            return true;
        }
    }
}
