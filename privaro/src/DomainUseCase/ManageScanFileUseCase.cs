/*
 * Deletes scan data through the shared scan-files repository and removes a scan's locally stored
 * thumbnail and panorama images.
 */
using Brimeto.Brasatec.Interfaces.Files;
using privaro.Models;
using privaro.Repository;
using privaro.Utility;

namespace privaro.DomainUseCase
{
    public class ManageScanFileUseCase 
    {
        readonly IScanFilesRepo _scanFilesRepository = TPSDKScanFilesRepo.SharedInstance;

        public virtual void DeleteScanData(IFileInfo scanDataInfo)
        {
            _scanFilesRepository.DeleteScanData(scanDataInfo);
        }

        public virtual void DeleteScanFileImage(ScanModel scanModel)
        {
            // Panorama images are removed only when the thumbnail file exists; if the thumbnail is
            // missing, nothing is deleted, even when the scan reports images.
            if (FileUtils.IsFileAvailable(scanModel?.ThumbnailImagePath))
            {
                FileUtils.DeleteFile(scanModel?.ThumbnailImagePath);
                if (scanModel?.IsScanImagePresent == true)
                {
                    ScanFileUtils.DeletePanoramaImages(scanModel?.PanoramaFileInfo);
                }
            }
        }
    }
}
