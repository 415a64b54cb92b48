/*
 * Base class that gives models a PropertyChanged event and a helper to raise it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace privaro.Models
{
    public class NotifyPropertyChangeBaseModel : INotifyPropertyChanged
    {
        #region Implementation
    
        public event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// CallerMemberName fills in the calling property's name when the argument is omitted; with
        /// no subscribers, nothing is raised.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs (propertyName));
        }
        #endregion
    }
}
