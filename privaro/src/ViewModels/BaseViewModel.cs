using privaro.Models;

namespace privaro.ViewModels
{
    /// <summary>
    /// Base ViewModel that exposes commonly used attributes and methods
    /// for variable property change notification
    /// </summary>
    public class BaseViewModel : NotifyPropertyChangeBaseModel
    {
        #region CONSTRUCTORS
        /// <summary>
        /// Constructor
        /// </summary>
        public BaseViewModel()
        {
        }

        #endregion
    }
}
