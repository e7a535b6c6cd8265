/*
 * Bindable state of one guidance-menu button. Every setter goes through Definir, so assigning the
 * current value raises nothing, and any other value raises PropertyChanged under the property's
 * own name. That lets menu templates follow later changes, such as a replaced Comando. A new
 * button is enabled and visible, with font size 24 and a 50 by 50 icon.
 */
using System.Windows.Input;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils
{
    /// <summary>One item of the guidance menus: a button with icon, text and command.</summary>
    public class BotaoBarraInfo3D : ModeloNotificavel
    {
        private ICommand comando;
        private bool habilitado = true;
        private bool visivel = true;
        private double tamanhoFonte = 24;
        private double alturaIcone = 50;
        private double larguraIcone = 50;
        /// <summary>
        /// In left, top, right, bottom order, "0,0,0,8" leaves 8 below the icon and nothing on the
        /// other sides.
        /// </summary>
        private string margemIcone = "0,0,0,8";
        private string icone;
        /// <summary>
        /// texto and descricao start as empty strings, so bindings get "" rather than null until
        /// they are set. icone, caminhoIcone and nomeAlerta start null.
        /// </summary>
        private string texto = "";
        private string margemTexto = "0,0,0,0";
        private string descricao = "";
        private string caminhoIcone;
        private string nomeAlerta;

        /// <summary>
        /// Because replacing Comando raises PropertyChanged, a button already on screen picks up a
        /// new command. VisaoGuia relies on this when it swaps the first two right-menu buttons'
        /// commands.
        /// </summary>
        public ICommand Comando { get => comando; set => Definir(ref comando, value); }
        public bool Habilitado { get => habilitado; set => Definir(ref habilitado, value); }
        public bool Visivel { get => visivel; set => Definir(ref visivel, value); }
        public double TamanhoFonte { get => tamanhoFonte; set => Definir(ref tamanhoFonte, value); }
        public double AlturaIcone { get => alturaIcone; set => Definir(ref alturaIcone, value); }
        public double LarguraIcone { get => larguraIcone; set => Definir(ref larguraIcone, value); }

        /// <summary>Thickness text "left,top,right,bottom" (as ConvertersGuia.StringToThicknessConverter reads it).</summary>
        public string MargemIcone { get => margemIcone; set => Definir(ref margemIcone, value); }

        /// <summary>Path geometry text of the icon.</summary>
        public string Icone { get => icone; set => Definir(ref icone, value); }
        public string Texto { get => texto; set => Definir(ref texto, value); }

        /// <summary>Thickness text "left,top,right,bottom".</summary>
        public string MargemTexto { get => margemTexto; set => Definir(ref margemTexto, value); }
        public string Descricao { get => descricao; set => Definir(ref descricao, value); }
        public string CaminhoIcone { get => caminhoIcone; set => Definir(ref caminhoIcone, value); }
        public string NomeAlerta { get => nomeAlerta; set => Definir(ref nomeAlerta, value); }
    }
}
