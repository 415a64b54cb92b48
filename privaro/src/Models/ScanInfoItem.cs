/*
 * One title-and-value row of scan information, with optional expand and help markers and a value
 * colour.
 */
using privaro.Constants;

using Xamarin.Forms;

namespace privaro.Models
{
    public class ScanInfoItem : NotifyPropertyChangeBaseModel
  {
    public string InfoTitle { get; set; }
    public string InfoValue { get; set; }

    public bool IsExpandableHeader { get; set; }
    /// <summary>
    /// Starts as the expand-more icon. This and RightThickness are the only members that notify, so
    /// the other values should be set before the row is bound.
    /// </summary>
    private string _spacingImageOption = "ic_expand_more.png";
    public string SpacingImageOption
    {
        get
        {
            return _spacingImageOption;
        }
        set
        {
            _spacingImageOption = value;
            OnPropertyChanged(nameof(SpacingImageOption));
        }
    }

    private double _rightThickness;
    public double RightThickness
    {
      get
      {
        return _rightThickness;
      }
      set
      {
        _rightThickness = value;
        OnPropertyChanged(nameof(RightThickness));
      }
    }

    public bool IsHelpOptionProvided
    {
      get;
      set;
    }

    public Color InfoValueColor { get; set; } = UIConstants.ScanInfoValueDefaultColor;

  }
}
