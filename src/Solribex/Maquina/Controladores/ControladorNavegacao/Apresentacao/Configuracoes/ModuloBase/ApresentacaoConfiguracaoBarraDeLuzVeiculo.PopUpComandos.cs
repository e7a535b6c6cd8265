/*
 * Wires the view's dialog hosts to its presentation model. Once loaded, the model holds the
 * commands that open the save and error dialogs, and the save button closes the unsaved-changes
 * dialog before running the model's save command.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes.ModuloBase;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloBase;

public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo, Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador.IdentidadeTipoControladorNavegacao, Void>
{
    /// <summary>
    /// These three dialog hosts must be non-null by the time OnLoaded and the click handler run,
    /// because both use them directly.
    /// </summary>
    private DialogHost SalvarPopUp, ErroPopUp, PopUpNaoSalvo;

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // Setting these after base.OnLoaded lets the model open the view's dialogs through
        // commands alone, without referencing any control.
        ModeloApresentacao.ShowPopUpSalvar = SalvarPopUp.OpenDialogCommand;
        ModeloApresentacao.ShowPopUpErro = ErroPopUp.OpenDialogCommand;
    }

    private void ButtonSalvar_OnClick(object? sender, RoutedEventArgs e)
    {
        // The unsaved-changes dialog is closed before saving, so a dialog the save opens does not
        // appear while it is still open.
        PopUpNaoSalvo.CloseDialogCommand.Execute(null);
        ModeloApresentacao.ComandoSalvar.Execute(null);
    }
}
