/*
 * Base for the view models: Definir stores a value and raises PropertyChanged only when
 * EqualityComparer<T>.Default finds it different, returning whether it changed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Utils
{
    public abstract class ModeloNotificavel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so a call from a method such as
        /// NotificarSalvar must pass the name explicitly.
        /// </summary>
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
