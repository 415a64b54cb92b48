/*
 * Shared base for scan and project list entries, holding a name plus deletion, update and lock
 * flags. Each setter stores the value and raises a change notification for that property on every
 * set, even when the value is unchanged.
 */
namespace privaro.Models
{
  public class BaseScanInfo : NotifyPropertyChangeBaseModel
    {
        private string _name;
    private bool _isDeleteOptionEnabled;
    private bool _isLockedData;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

    public bool IsDeletionOptionEnabled
    {
      get
      {
        return _isDeleteOptionEnabled;
      }
      set
      {
        _isDeleteOptionEnabled = value;
        OnPropertyChanged(nameof(IsDeletionOptionEnabled));
      }
    }

    /// <summary>
    /// Starts true, while the other flags start false, so an entry allows data updates until told
    /// otherwise.
    /// </summary>
    private bool _isDataUpdateAllowed = true;
    public bool IsDataUpdateAllowed
    {
      get
      {
        return _isDataUpdateAllowed;
      }
      set
      {
        _isDataUpdateAllowed = value;
        OnPropertyChanged(nameof(IsDataUpdateAllowed));
      }
    }

    public bool IsLockedData
    {
        set
        {
            _isLockedData = value;
            OnPropertyChanged(nameof(IsLockedData));
        }
        get
        {
            return _isLockedData;
        }
    }
    }
}
