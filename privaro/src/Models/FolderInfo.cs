/*
 * IFolderInfo implementation whose constructor fills the name, type and next scan ID; the
 * remaining properties are set by callers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Brasatec.Interfaces.Files;

namespace privaro.Models
{
    public class FolderInfo : IFolderInfo
    {
        #region IFileInfo

        public DateTime Created { get; set; }
        public FileType Type { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public uint Size { get; set; }

        /// <summary>
        /// Always reports the folder as unlocked.
        /// </summary>
        public bool Locked => false;

        #endregion

        public Guid ProjectUuid { get; set; }
        public int NextProjectScanID { get; set; }
        public IEnumerable<string> FilesInside { get; set; }

        public FolderInfo(string name, FileType fileType, int nextProjectScanId)
        {
            Name = name;
            Type = fileType;
            NextProjectScanID = nextProjectScanId;
        }

        /// <summary>
        /// Explicit interface member that returns null, so this type supplies no project image
        /// stream.
        /// </summary>
        Stream IFolderInfo.ProjectImage()
        {
            return null;
        }
    }
}
