/*
 * Describes one scan file for lists and details. It keeps the scan and panorama file infos,
 * display values and scan metadata, with notifying setters for the thumbnail, date and size.
 * Create builds an entry from an IScanFileInfo, copying the name without its extension, the size,
 * the ID and the lock state, and decides whether scan images are present.
 */
using System;
using System.IO;
using System.Windows.Input;
using privaro.Constants;
using privaro.Utility;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Vision;

namespace privaro.Models
{
  public class ScanModel : BaseScanInfo
  {
    public ICommand ForceCloseCommand { get; set; }
    public IScanFileInfo FileInfo;
    public IPanoramaFileInfo PanoramaFileInfo;
    private string _thumbnailImagePath;
    private DateTime _createdDateTime;
    private uint _size;
    private int _scanId;
    public string ScanMode;
    public ScanTimeInfo ScanTime;
    public int? Level { get; set; }
    public bool IsScanImagePresent { get; set; }
    public int NumberOfPoints { get; set; }
    public int? NumberOfImages { get; set; }
    public bool IsHDREnabled { get; set; }
    public bool IsScanLeveled { get; set; }
    public string WhiteBalanceMode { get; set; }

    public ScanSpacingDetail spacingDetail;

    /// <summary>
    /// Reading checks that the file exists. A null or missing path is logged and replaced by an
    /// empty string, without a change notification.
    /// </summary>
    public string ThumbnailImagePath
    {
      get
      {
        if (!File.Exists(_thumbnailImagePath ?? string.Empty))
        {
          LogUtils.Log("File Not found!. Filename:" + _thumbnailImagePath);
          _thumbnailImagePath = string.Empty;
        }
        return _thumbnailImagePath;
      }
      set
      {
        _thumbnailImagePath = value;
        OnPropertyChanged(nameof(ThumbnailImagePath));
      }
    }

    public DateTime Created
    {
      get
      {
        return _createdDateTime;
      }
      set
      {
        _createdDateTime = value;
        OnPropertyChanged(nameof(Created));
      }
    }

    public uint Size
    {
      get
      {
        return _size;
      }
      set
      {
        _size = value;
        OnPropertyChanged(nameof(Size));
      }
    }

    /// <summary>
    /// Set only inside this class, as Create does, and raises no notification.
    /// </summary>
    public int ScanId
    {
      get
      {
        return _scanId;
      }
      private set
      {
        _scanId = value;
      }
    }

    /// <summary>
    /// IsScanImagePresent is true only when the scan's point format is XYZRGB and a panorama file
    /// info was passed; a null ScanParameter makes it false. isDataUpdateAllowed defaults to true.
    /// </summary>
    public static ScanModel Create(IScanFileInfo fileInfo, IPanoramaFileInfo panoramaFileInfo,string imagePath, bool isDataUpdateAllowed = true)
    {
        var scan = new ScanModel()
        {
            Name = AppUtils.TrimFileExtension(fileInfo.Name),
            ThumbnailImagePath = imagePath,
            Size = fileInfo.Size,
            ScanId = fileInfo.ScanId,
            FileInfo = fileInfo,
            PanoramaFileInfo = panoramaFileInfo,
            IsScanImagePresent = fileInfo?.ScanParameter?.PointFormatType == PointFormatType.XYZRGB && panoramaFileInfo != null,
            IsLockedData = fileInfo.Locked,
            IsDataUpdateAllowed = isDataUpdateAllowed
        };
        return scan;
    }
  }
}
