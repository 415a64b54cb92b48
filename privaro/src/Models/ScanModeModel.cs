/*
 * Describes one scan preset in a selection list. The constructor picks the text, the description,
 * and the normal and selected icons for the preset, and IsSelected swaps the shown Image between
 * the two icons. Change notifications are raised with an empty property name rather than a
 * specific one.
 */
using System.ComponentModel;
using privaro.Resource;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace privaro.Models
{
  public class ScanModeModel : INotifyPropertyChanged
  {
    public string Text { get; set; }
    public string Description { get; set; }
    public string AdditionalInfo { get; set; }
    public PresetType ScanMode;
    private string _scanModeImage;
    private string _scanModeSelectedImage;
    private const string SelectedImageSuffix = "_selected";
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
        // For example, setting IsSelected to true on a Standard mode makes Image
        // ic_scanmode_standard_selected.png, and setting it to false switches back to
        // ic_scanmode_standard.png.
        Image = _isSelected ? _scanModeSelectedImage : _scanModeImage;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(""));
      }
    }

    private string _image;
    public string Image
    {
      get
      {
        return _image;
      }
      set
      {
        _image = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(""));
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public ScanModeModel(PresetType scanModeType, bool isSelected = false)
    {
      // Only Standard and HighSensitivity are handled; any other preset leaves Text, Description
      // and both icons null, so Image is null too.
      switch (scanModeType)
      {
        case PresetType.Standard:
          {
            UpdateScanModeDetails(AppResources.ScanModeStandard, AppResources.ScanModeStandardDesc, "ic_scanmode_standard.png", "ic_scanmode_standard_selected.png");
            break;
          }
        case PresetType.HighSensitivity:
          {
            UpdateScanModeDetails(AppResources.ScanModeHighSensitivity, AppResources.ScanModeHighSensitivityDesc, "ic_scanmode_highsense.png", "ic_scanmode_highsense_selected.png");
            break;
          }
      }
      // Must run after the switch, because the IsSelected setter copies one of the icon paths that
      // the switch stored.
      IsSelected = isSelected;
      ScanMode = scanModeType;
      AdditionalInfo = AppResources.LearnMore;
    }

    private void UpdateScanModeDetails(string text, string description, string image, string selectedImage)
    {
      Text = text;
      Description = description;
      _scanModeImage = image;
      _scanModeSelectedImage = selectedImage;
    }
  }
}
