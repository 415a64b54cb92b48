/*
 * Bindable dropdown entry with a title, an image name and a selection state that drives its
 * background colour.
 */
using privaro.Constants;
using privaro.ViewModels;
using Xamarin.Forms;

namespace privaro.Models
{
  public class DropdownItem : BaseViewModel
  {

    /// <summary>
    /// Public field, so a caller can give one item its own highlight colour; it is read each time
    /// ItemBackgroundColor is evaluated.
    /// </summary>
    public Color DropdownItemSelectionColor = UIConstants.DropdownSelectColor;

    private string _title;
    public virtual string Title
    {
      get
      {
        return _title;
      }
      set
      {
        _title = value;
        OnPropertyChanged(nameof(Title));
      }
    }

    private string _imageName;
    public string ImageName
    {
      get
      {
        return _imageName;
      }
      set
      {
        _imageName = value;
        OnPropertyChanged(nameof(ImageName));
      }
    }

    private bool _isSelected;
    public bool IsSelected
    {
      get
      {
        return _isSelected;
      }
      set
      {
        _isSelected = value;
        OnPropertyChanged(nameof(IsSelected));
        // ItemBackgroundColor is computed from IsSelected, so it has to be announced here or a
        // bound background would not repaint.
        OnPropertyChanged(nameof(ItemBackgroundColor));
      }
    }

    public Color ItemBackgroundColor
    {
      get
      {
        return IsSelected ? DropdownItemSelectionColor : Color.White;
      }
    }

    public DropdownItem() { }

    public DropdownItem(string title)
    {
      Title = title;
    }
  }
}
