// Stands in for the SDK's instrument file interfaces (Brimeto.Brasatec.Interfaces.Files, and the panorama file of Interfaces.Vision) that the app uses.
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.Interfaces.Files
{
    /// <summary>
    /// The files on the instrument's storage: a folder tree (projects at the root) that is browsed
    /// by stepping into and back out of folders.
    /// </summary>
    public interface IBrasatecInstrumentFiles
    {
        IFileSystemInformation FileSystemInformation { get; }

        /// <summary>
        /// The folder stepped into, or null at the root.
        /// </summary>
        IFolderInfo CurrentFolder();

        void StepInto(IFolderInfo folder);

        void StepBack();

        IEnumerable<IFileInfo> ReadFileList();

        IAsyncResult BeginReadFileList(AsyncCallback callback);

        IEnumerable<IFileInfo> EndReadFileList(IAsyncResult asyncResult);

        IAsyncResult BeginDeleteFile(IFileInfo file, AsyncCallback callback);

        void EndDeleteFile(IAsyncResult asyncResult);

        IAsyncResult BeginDeleteAllFiles(AsyncCallback callback);

        void EndDeleteAllFiles(IAsyncResult asyncResult);
    }

    /// <summary>
    /// Size and state of the instrument's storage, in bytes.
    /// </summary>
    public interface IFileSystemInformation
    {
        ulong TotalSize { get; }

        ulong AvailableFreeSpace { get; }

        FileSystemPermission Permission { get; }
    }

    public enum FileSystemPermission
    {
        ReadWrite,

        ReadOnly
    }

    /// <summary>
    /// A folder on the instrument: a project holding scans.
    /// </summary>
    public interface IFolderInfo : IFileInfo
    {
        Guid ProjectUuid { get; }

        IEnumerable<string> FilesInside { get; }

        Stream ProjectImage();
    }

    /// <summary>
    /// Data of a scan.
    /// </summary>
    public interface IScanData
    {
    }
}

namespace Brimeto.Brasatec.Interfaces.Vision
{
    /// <summary>
    /// The panorama images taken with a scan.
    /// </summary>
    public interface IPanoramaFileInfo : IFileInfo
    {
        /// <summary>
        /// The <see cref="Scanner.IScanFileInfo.ScanId"/> of the scan the panorama belongs to.
        /// </summary>
        int CorrespondingScanId { get; }

        int NumberOfCaptures { get; }

        IEnumerable<ICaptureParameter> PanoramaParameter { get; }

        Stream Thumbnail(int position);
    }
}
