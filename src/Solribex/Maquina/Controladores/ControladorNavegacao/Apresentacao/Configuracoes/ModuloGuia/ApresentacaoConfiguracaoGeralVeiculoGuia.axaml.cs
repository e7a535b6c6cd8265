/*
 * Avalonia view for the guide vehicle general settings model that, once loaded, gives its model
 * the commands that open two popups declared in the markup, so the model can show save and error
 * dialogs itself.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes.ModuloGuia;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloGuia
{
    public partial class ApresentacaoConfiguracaoGeralVeiculoGuia : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoConfiguracaoGeralVeiculoGuia, Void, Void>
    {
        public ApresentacaoConfiguracaoGeralVeiculoGuia()
        {
            // Builds the controls from the paired markup, creating SalvarPopUp and ErroPopUp used
            // below.
            InitializeComponent();
        }

        protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
        {
            base.OnLoaded(e);

            // Runs on every load, replacing any commands the model held before.
            ModeloApresentacao.ShowPopUpSalvar = SalvarPopUp.OpenDialogCommand;
            ModeloApresentacao.ShowPopUpErro = ErroPopUp.OpenDialogCommand;
        }
    }
}
