/*
 * Declares scanner file access: formatting the SD card, fetching scan data by type, reading
 * preview and thumbnail images as streams, moving between the root and project folders, creating
 * and finding project folders, deleting scan data and reading the active project name. Folder
 * moves and project creation report success as a bool.
 */
using System.IO;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Vision;
using privaro.Constants;

namespace privaro.Repository
{
    public interface IScanFilesRepo
    {
        void FormatSDcard();
        void FetchScanData(Constant.ScanDataType scanDataType);
        Stream FetchScanPreviewImage(IScanFileInfo scanFileInfo);
        bool EnterIntoProjectFolder(IFolderInfo folderInfo);
        bool MoveToRootFolder();
        bool CreateNewProjectFolder(string projectName);
        void DeleteScanData(IFileInfo scanFileInfo);
        Stream GetThumbnailImageData(IPanoramaFileInfo panoramaFileInfo, int position);
        IFolderInfo GetFolderInfoForProject(string projectName);
        string GetActiveProjectName();

    }
}
