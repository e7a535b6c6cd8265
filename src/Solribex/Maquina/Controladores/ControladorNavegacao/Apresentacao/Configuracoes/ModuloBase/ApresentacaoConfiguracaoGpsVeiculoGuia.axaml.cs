/*
 * Code-behind for a user control that, once loaded, hands its view model the open-dialog commands
 * of SalvarPopUp and ErroPopUp, so the model can open them.
 */
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes.ModuloBase;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloBase;

public partial class ApresentacaoConfiguracaoGpsVeiculoGuia : UserControl<
    ModeloApresentacaoConfiguracaoGpsVeiculoGuia,
    Void,
    Void>
{
    public ApresentacaoConfiguracaoGpsVeiculoGuia() => InitializeComponent();
    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // These are set only after the control loads, so until then the two model properties keep
        // their earlier values.
        ModeloApresentacao.ShowPopUpSalvar = SalvarPopUp.OpenDialogCommand;
        ModeloApresentacao.ShowPopUpErro = ErroPopUp.OpenDialogCommand;
    }
}
