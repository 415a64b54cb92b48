/*
 * List entry for a previously connected scanner, built from a connection history record;
 * IsSelected notifies with an empty property name.
 */
using System.ComponentModel;

namespace privaro.Models
{
  public class ScannerListItem : INotifyPropertyChanged
  {
    public string ScannerName { get; set; }
    public string ConnectedDateTime { get; set; }
    public string ScannerStrength { get; set; }
    private bool _isSelected;

    public event PropertyChangedEventHandler PropertyChanged;

    public bool IsSelected
    {
      get
      {
        return _isSelected;
      }
      set
      {
        _isSelected = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(""));
      }
    }

    public ScannerListItem(ConnectionHistoryInfo historyInfo)
    {
      ScannerName = historyInfo?.ScannerName;
      // The month name and AM/PM marker follow the current culture. A null history record leaves
      // both name and date null.
      ConnectedDateTime = historyInfo?.ConnectedDateTime.ToString("dd MMMM yyyy h:mm tt");
    }
  }
}
