/*
 * Turns file listings from the shared scan-files repository into project and scan models for
 * display, and caches thumbnails and panorama images as files so that later calls reuse them
 * instead of fetching again. Projects come from folder entries, and scans come from scan entries,
 * each matched to its panorama by scan id. For panoramas, AddScanInfoWithPositionToList first lays
 * out capture indexes in bottom, center and top groups, and UpdateScanImagesInList then fills each
 * group's image paths on a background task. Other methods forward folder navigation, SD card
 * formatting and active-project lookup to the repository.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Vision;
using Xamarin.Essentials;
using privaro.Constants;
using privaro.Models;
using privaro.Repository;
using privaro.Utility;

namespace privaro.DomainUseCase
{
    public class ScanFileUseCase
    {
        private readonly IScanFilesRepo _scanFilesRepository = TPSDKScanFilesRepo.SharedInstance;
        /// <summary>
        /// The capture index where the first group ends without a top slot; see
        /// AddScanInfoWithPositionToList.
        /// </summary>
        private readonly int _initialImageUnavailablePosition = 2;
        /// <summary>
        /// The distance between successive indexes that end a group early.
        /// </summary>
        private readonly int _imageUnavailablePositionInterval = 5;
        public void FetchScanData(Constant.ScanDataType scanDataType)
        {
            _scanFilesRepository?.FetchScanData(scanDataType);
        }

        public void FormatSDCard()
        {
            _scanFilesRepository?.FormatSDcard();
        }

        public virtual bool SelectProject(IFolderInfo folderInfo)
        {
            return _scanFilesRepository?.EnterIntoProjectFolder(folderInfo) ?? false;
        }

        public bool MoveToProjectFolder()
        {
            return _scanFilesRepository?.MoveToRootFolder() ?? false;
        }

        public List<ProjectInformation> GetProcessedProjectData(List<IFileInfo> scanProjects, bool isScanDataUpdateAllowed)
        {
            LogUtils.Log("ScanFileUseCase scan project count: " + (scanProjects?.Count ?? 0));
            List<ProjectInformation> csfProjectList = new List<ProjectInformation>();

            // scanProjects must be non-null here; only the log line above tolerates null.
            foreach (var projectInfo in scanProjects)
            {
                // Only folder entries become projects; other entries in the listing are ignored.
                if (projectInfo.Type == FileType.Folder && projectInfo is IFolderInfo folderInfo)
                {
                    var scanCount = GetScanFileCount(folderInfo.FilesInside);
                    var filePath = "ic_scan_img.png";

                    // Projects without .tzf scans keep the bundled placeholder. Otherwise the
                    // image named from folder name and project UUID is reused if present, or else
                    // fetched and saved, and the placeholder is used when saving fails.
                    if (scanCount > 0)
                    {
                        var fileName = $"{folderInfo.Name}_{folderInfo.ProjectUuid}.jpg";
                        filePath = ScanFileUtils.GetCompleteThumbnailFilePath(fileName);
                        if (!FileUtils.IsFileAvailable(filePath))
                        {
                            filePath = SaveImageAndRetrievePath(folderInfo.ProjectImage(), fileName) ?? "ic_scan_img.png";
                        }
                    }

                    csfProjectList.Add(ProjectInformation.Create(folderInfo, scanCount, filePath, isScanDataUpdateAllowed));
                }
            }
            if (csfProjectList != null && csfProjectList.Count() > 0)
            {
                // Newest projects come first, by CreatedDate.
                csfProjectList = csfProjectList?.OrderByDescending(project => project.CreatedDate).ToList();
            }
            return csfProjectList;
        }

        public List<ScanModel> GetProcessedScanFileData(List<IFileInfo> files, string projectName, bool isScanDataUpdateAllowed)
        {
            LogUtils.Log("ScanFileUseCase scan file count: " + (files?.Count ?? 0));
            // The caller's list is reversed in place, and GetPanoramaFileInfo below searches that
            // same reversed list; files must be non-null for the loop.
            if (files != null && files.Count > 1)
            {
                files.Reverse();
            }
            List<ScanModel> scanModelList = new List<ScanModel>();
            foreach (var fileInfo in files)
            {
                // Only scan entries become models; panorama entries stay in the list for
                // GetPanoramaFileInfo to match.
                if (fileInfo.Type == FileType.Scan && fileInfo is IScanFileInfo scanFileInfo)
                {
                    var scanThumbnailImageName = ScanFileUtils.GetScanThumnailImageName(scanFileInfo, projectName);
                    var fileName = ScanFileUtils.GetCompleteThumbnailFilePath(scanThumbnailImageName);
                    if (!FileUtils.IsFileAvailable(fileName))
                    {
                        fileName = SaveImageAndRetrievePath(scanFileInfo.Thumbnail(), scanThumbnailImageName) ?? "ic_scan_img.png";
                    }
                    // A scan is updatable only when updates are allowed and its file is not
                    // locked.
                    scanModelList.Add(ScanModel.Create(scanFileInfo, GetPanoramaFileInfo(files, scanFileInfo),
                                                       fileName, isScanDataUpdateAllowed && !scanFileInfo.Locked));
                }
            }
            return scanModelList;
        }

        public IPanoramaFileInfo GetPanoramaFileInfo(List<IFileInfo> files, IScanFileInfo scanFileInfo)
        {
            IPanoramaFileInfo panoramaFileInfo = null;
            try
            {
                // Returns the first panorama whose CorrespondingScanId equals the scan's ScanId,
                // or null when none matches; an exception, such as one from a null list, is logged
                // and also gives null.
                panoramaFileInfo = (IPanoramaFileInfo)files.Find(fileInfo =>
                {
                    if (fileInfo.Type == FileType.Panorama)
                    {
                        if (fileInfo is IPanoramaFileInfo detailPanoramaFileInfo)
                        {
                            return detailPanoramaFileInfo.CorrespondingScanId == scanFileInfo.ScanId;
                        }
                    }
                    return false;
                });
            }
            catch (Exception e)
            {
                LogUtils.Log("Failed in get panorama file " + e.Message);
            }

            return panoramaFileInfo;
        }

        private string SaveImageAndRetrievePath(Stream imageDataStream, string imageFileName)
        {
            // If a file of that name already exists, its path is returned and the stream is not
            // read; null means the write failed.
            var filePath = Path.Combine(FileSystem.AppDataDirectory, imageFileName);
            if (!FileUtils.IsFileAvailable(filePath))
            {
                if (!FileUtils.CreateFileFromStream(imageDataStream, filePath))
                {
                    filePath = null;
                }
            }
            return filePath;
        }

        int GetScanFileCount(IEnumerable<string> files)
        {
            // The .tzf match is case-sensitive, so ".TZF" is not counted; a null listing counts as
            // zero.
            return files?.Where(file => file.EndsWith(".tzf", StringComparison.Ordinal))?.ToList()?.Count ?? 0;
        }

        /// <summary>
        /// Update the <paramref name="ScanImageList"/> with the list of captured images.
        /// In case of any failure to retrieve the image, set the image with appropriate 'image not available' image.
        /// </summary>
        /// <param name="ScanImageList"></param>
        /// <param name="panoramaFileInfo"></param>
        /// <param name="downloadedScanInfoCount"></param>
        /// <param name="cancellationToken"></param>
        public void UpdateScanImagesInList(List<ScanImageInfo> ScanImageList,
                                           IPanoramaFileInfo panoramaFileInfo,
                                           Action<int> downloadedScanInfoCount,
                                           CancellationTokenSource cancellationToken)
        {
            // The task is not returned, so this method finishes before any image loads; the
            // callback runs on the worker thread with the number of entries filled so far.
            Task.Run(() =>
                {
                    int imageCountCount = 0;
                    foreach (var item in ScanImageList)
                    {
                        // A null token never cancels. After cancellation the loop still iterates
                        // but skips the remaining entries without fetching.
                        if (!cancellationToken?.IsCancellationRequested ?? true)
                        {
                            item.TopImage = GetScanImageFile(panoramaFileInfo, item.TopPositionIndex);
                            item.CenterImage = GetScanImageFile(panoramaFileInfo, item.CenterPositionIndex);
                            item.BottomImage = GetScanImageFile(panoramaFileInfo, item.BottomPositionIndex);
                            imageCountCount++;
                            downloadedScanInfoCount?.Invoke(imageCountCount);
                        }
                    }
                }
            );
        }

        /// <summary>
        /// Indexes are assigned bottom, center, top per entry. When the running index reaches the
        /// skip position, the entry ends without a top index and the skip position moves five
        /// further. With 12 captures the entries are (0,1), (2,3,4), (5,6), (7,8,9), (10,11).
        /// </summary>
        public void AddScanInfoWithPositionToList(List<ScanImageInfo> ScanImageList, IPanoramaFileInfo panoramaFileInfo)
        {
            var itemCount = 0;
            var unavailableImagePosition = _initialImageUnavailablePosition;
            while (itemCount < (panoramaFileInfo?.NumberOfCaptures ?? 0))
            {
                ScanImageInfo scanImageInfo = new ScanImageInfo();
                if (itemCount != unavailableImagePosition)
                {
                    scanImageInfo.BottomPositionIndex = itemCount;
                    itemCount++;
                }
                if (itemCount != unavailableImagePosition)
                {
                    scanImageInfo.CenterPositionIndex = itemCount;
                    itemCount++;
                }
                if (itemCount != unavailableImagePosition)
                {
                    scanImageInfo.TopPositionIndex = itemCount;
                    itemCount++;
                }
                if (itemCount == unavailableImagePosition)
                {
                    unavailableImagePosition = unavailableImagePosition + _imageUnavailablePositionInterval;
                }
                ScanImageList.Add(scanImageInfo);
            }
        }

        /// <summary>
        /// The file name is the panorama's path component plus the index, so index 7 gives that
        /// prefix followed by "7.jpg". The result is empty for position -1, for a null panorama,
        /// for a missing thumbnail or on an exception, and null when saving fails; otherwise it is
        /// the cached or newly saved path.
        /// </summary>
        public string GetScanImageFile(IPanoramaFileInfo panoramaFileInfo, int position)
        {
            string scanFilePath = string.Empty;
            try
            {
                if (position != -1 && panoramaFileInfo != null)
                {
                    var scanImageName = ScanFileUtils.GetPanoramaImagePathComponent(panoramaFileInfo) + position + ".jpg";
                    scanFilePath = Path.Combine(FileSystem.AppDataDirectory, scanImageName);
                    if (!FileUtils.IsFileAvailable(scanFilePath))
                    {
                        var scanFileImageThumbnail = _scanFilesRepository.GetThumbnailImageData(panoramaFileInfo, position);
                        if (scanFileImageThumbnail != null)
                        {
                            scanFilePath = SaveImageAndRetrievePath(scanFileImageThumbnail, scanImageName);
                        }
                        else
                        {
                            scanFilePath = string.Empty;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                scanFilePath = string.Empty;
                LogUtils.Log("Exception while getting scan file thumbnail :" + e);
            }
            return scanFilePath;
        }

        public virtual ProjectInformation RetrieveProjectInfoForName(string projectName)
        {
            ProjectInformation projectInformation = null;

            // A null or empty name returns null without querying the repository.
            if (!string.IsNullOrEmpty(projectName))
            {
                var folderInfo = _scanFilesRepository.GetFolderInfoForProject(projectName);
                projectInformation = ProjectInformation.Create(folderInfo, "ic_scan_img.png");
            }
            return projectInformation;
        }

        public virtual ProjectInformation GetActiveProjectInfo(List<ProjectInformation> availableProjectInfoList)
        {
            ProjectInformation projectInformation = null;

            var activeProjectName = _scanFilesRepository.GetActiveProjectName();
            try
            {
                if (!string.IsNullOrEmpty(activeProjectName) && availableProjectInfoList != null
                    && availableProjectInfoList.Count > 0)
                {
                    // The folder name must match exactly and case-sensitively; the result is null
                    // when there is no active name, the list is empty, or no entry matches.
                    projectInformation = availableProjectInfoList?.FirstOrDefault(projectInfo => (activeProjectName.Equals(projectInfo?.folderInfo?.Name ?? string.Empty)));
                }
            }
            catch (Exception e)
            {
                LogUtils.Log("Exception while getting active project info :" + e);
            }
            return projectInformation;
        }
    }
}
