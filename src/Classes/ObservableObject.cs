/*
 * Base for bindable objects: derived setters call OnPropertyChanged so bound views learn which
 * property changed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvoZo.Classes
{
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name. With no subscribers, the
        /// null-conditional call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
