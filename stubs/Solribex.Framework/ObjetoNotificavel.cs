// Stand-in for the maker's framework: a minimal property-change base for the stand-in domain and
// presentation objects of this assembly.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Solribex.Framework
{
    public abstract class ObjetoNotificavel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void Notificar([CallerMemberName] string propriedade = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propriedade));

        protected bool Definir<T>(ref T campo, T valor, [CallerMemberName] string propriedade = null)
        {
            if (EqualityComparer<T>.Default.Equals(campo, valor))
                return false;
            campo = valor;
            Notificar(propriedade);
            return true;
        }
    }
}
