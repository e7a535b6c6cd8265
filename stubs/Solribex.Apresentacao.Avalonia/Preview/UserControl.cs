// Stand-in for the maker's UI kit (Solribex.Apresentacao.Avalonia): replaces the kit's generic
// screen base classes Preview.UserControl<TModelo, TParametro, TRetorno>. A screen is built with
// its view model (TModelo), which becomes its DataContext. TParametro / TRetorno are the host's
// navigation parameter and result types; this stand-in does not use them.
namespace Solribex.Apresentacao.Avalonia.Preview;

public class UserControl<TModelo, TParametro, TRetorno> : global::Avalonia.Controls.UserControl
    where TModelo : class, new()
{
    public UserControl() : this(new TModelo())
    {
    }

    public UserControl(TModelo modelo)
    {
        ModeloApresentacao = modelo;
        DataContext = modelo;
    }

    /// <summary>The view model the screen was built with.</summary>
    public TModelo ModeloApresentacao { get; }

    /// <summary>The same object as <see cref="ModeloApresentacao"/>.</summary>
    public TModelo VViewModel => ModeloApresentacao;
}
