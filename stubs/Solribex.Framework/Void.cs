// Stand-in for the maker's framework: the "no value" type used as a generic argument
// (e.g. UserControl<Modelo, Void, Void>). It sits in namespace Solribex so that it wins over
// System.Void in files under Solribex.* that also use System.
namespace Solribex
{
    public sealed class Void
    {
    }
}
