/*
 * Creates project folders through the shared scan-files repository, builds timestamped project
 * names with a count suffix, and wraps a name into a new ProjectInformation with zero scans and
 * the placeholder image.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Files;
using privaro.Models;
using privaro.Repository;
using System;

namespace privaro.DomainUseCase
{
    public class ManageProjectUseCase 
    {
        public bool CreateNewProject(string projectName)
        {
            return !string.IsNullOrEmpty(projectName) && TPSDKScanFilesRepo.SharedInstance.CreateNewProjectFolder(projectName);
        }

        public string GetFormattedNewProjectName(string projectName, List<string> availableProjectNamelist)
        {
            var newProjectName = projectName;

            // A null or empty name is returned as it is, without a timestamp.
            if (!string.IsNullOrEmpty(projectName))
            {
                // Matching is exact and case-sensitive. If "Site" occurs twice in the list, count
                // is 2, the suffix becomes (3), and the result is the local time as
                // yyyy-MM-dd_HH-mm-ss, an underscore and "Site(3)"; a null list counts as zero.
                var count = availableProjectNamelist?.Where(existingProject => existingProject.Equals(projectName))
                                                    .Count() ?? 0;
                if (count > 0)
                {
                    newProjectName += string.Format("({0})", ++count);
                }
                newProjectName = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + "_" + newProjectName;
            }
            return newProjectName;
        }

        public ProjectInformation GetNewProjectInfo(string projectName)
        {
            return ProjectInformation.Create(new FolderInfo(projectName, FileType.Folder, -1), 0, "ic_scan_img.png", true);
        }
    }
}
