/*
 * Describes one project for the project list: the source folder, a formatted name, an image path,
 * a scan count and a creation date, with a change notification from each bindable setter. The two
 * Create factories build an instance from an IFolderInfo, taking the name and the date from the
 * folder name through AppUtils. Setting CreatedDate also fills HasValidDate and DisplayDateString.
 */
using System;
using System.Security.Principal;
using privaro.Utility;
using Brimeto.Brasatec.Interfaces.Files;

namespace privaro.Models
{
  public class ProjectInformation : BaseScanInfo
  {
        private string _projectImageName;
        private string _displayDateString;
        private bool _hasValidDate;
        private DateTime _createdDate;
        private string _scanFileCount;
        /// <summary>
        /// The IFolderInfo this entry was built from; it is a plain field and raises no
        /// notification.
        /// </summary>
        public IFolderInfo folderInfo;

        public string ProjectImage
        {
            get
            {
                return _projectImageName;
            }
            set
            {
                _projectImageName = value;
                OnPropertyChanged(nameof(ProjectImage));
            }
        }

        public string DisplayDateString
        {
            get
            {
                return _displayDateString;
            }
            set
            {
                _displayDateString = value;
                OnPropertyChanged(nameof(DisplayDateString));
            }
        }

        public bool HasValidDate
        {
            get
            {
                return _hasValidDate;
            }
            set
            {
                _hasValidDate = value;
                OnPropertyChanged(nameof(HasValidDate));
            }
        }

        public DateTime CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                _createdDate = value;
                // A default DateTime gives HasValidDate false, yet DisplayDateString is still
                // filled with the formatted minimum date, so a view needs to check HasValidDate
                // before showing it.
                HasValidDate = (value != default(DateTime));
                DisplayDateString = value.ToString("MM/dd/yyyy");
				OnPropertyChanged(nameof(CreatedDate));
            }
        }

    public string ScanFileCount
        {
            get
            {
                return _scanFileCount;
            }
            set
            {
                _scanFileCount = value;
                OnPropertyChanged(nameof(ScanFileCount));
            }
        }

    /// <summary>
    /// The scan count is stored as text, so 3 becomes "3", and isDataUpdateAllowed defaults to
    /// true. The properties are assigned in the listed order before any subscriber exists.
    /// </summary>
    public static ProjectInformation Create(IFolderInfo folder, int scanCount,string imagePath, bool isDataUpdateAllowed = true)
    {
        ProjectInformation info = new ProjectInformation
        {
            folderInfo = folder,
            Name = AppUtils.GetFormattedProjectName(folder.Name),
            ScanFileCount = scanCount.ToString(),
            ProjectImage = imagePath,
            CreatedDate = AppUtils.GetDateFromProjectName(folder?.Name),
            IsDataUpdateAllowed = isDataUpdateAllowed
        };
        return info;
    }

    /// <summary>
    /// Unlike the other overload, this one leaves ScanFileCount null and always allows data
    /// updates.
    /// </summary>
    public static ProjectInformation Create(IFolderInfo folder, string imagePath)
    {
      ProjectInformation info = new ProjectInformation
      {
        folderInfo = folder,
        Name = AppUtils.GetFormattedProjectName(folder.Name),
        ProjectImage = imagePath,
        CreatedDate = AppUtils.GetDateFromProjectName(folder?.Name),
        IsDataUpdateAllowed = true
      };
      return info;
    }
  }
}
