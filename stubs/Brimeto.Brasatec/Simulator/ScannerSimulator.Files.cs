// Stands in for the scanner device: the simulated scanner's storage card with its projects, scan files and panoramas.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator
{
    public partial class ScannerSimulator
    {
        /// <summary>
        /// Project a scan goes to when none is set.
        /// </summary>
        internal const string DefaultProject = "Default";

        private readonly object _storageLock = new object();
        private readonly List<SimulatedProject> _projects = new List<SimulatedProject>();

        private void InitStorage()
        {
            CardPresent = true;
            TotalSize = 32UL * 1024 * 1024 * 1024;
        }

        /// <summary>
        /// Whether a storage card is in the scanner.
        /// </summary>
        public bool CardPresent { get; set; }

        /// <summary>
        /// Whether the card's write lock is on.
        /// </summary>
        public bool CardReadOnly { get; set; }

        public ulong TotalSize { get; set; }

        public ulong UsedSize
        {
            get
            {
                lock (_storageLock)
                {
                    return (ulong)_projects.SelectMany(p => p.Files).Sum(f => (long)f.Size);
                }
            }
        }

        /// <summary>
        /// Size, free space and permission of the card; all zero without a card.
        /// </summary>
        internal SimulatedFileSystemInformation FileSystemInformation
        {
            get
            {
                if (!CardPresent)
                    return new SimulatedFileSystemInformation(0, 0, FileSystemPermission.ReadWrite);
                var used = UsedSize;
                return new SimulatedFileSystemInformation(TotalSize, used < TotalSize ? TotalSize - used : 0,
                    CardReadOnly ? FileSystemPermission.ReadOnly : FileSystemPermission.ReadWrite);
            }
        }

        /// <summary>
        /// The projects at the card's root, as folder entries.
        /// </summary>
        internal IEnumerable<IFileInfo> ListProjects()
        {
            CheckCard();
            lock (_storageLock)
            {
                return _projects.Select(p => (IFileInfo)p.ToFolderInfo()).ToList();
            }
        }

        /// <summary>
        /// The project <paramref name="name"/> as a folder entry, or null when there is none.
        /// </summary>
        internal IFolderInfo FindProject(string name)
        {
            lock (_storageLock)
            {
                var project = _projects.FirstOrDefault(p => p.Name == name);
                return project == null ? null : project.ToFolderInfo();
            }
        }

        /// <summary>
        /// The files of project <paramref name="name"/>; throws when there is no such project.
        /// </summary>
        internal IEnumerable<IFileInfo> ListFiles(string name)
        {
            CheckCard();
            lock (_storageLock)
            {
                return Project(name).Files.ToList();
            }
        }

        /// <summary>
        /// The next scan id of project <paramref name="name"/> (1 for a project not yet made).
        /// </summary>
        internal int NextScanId(string name)
        {
            lock (_storageLock)
            {
                var project = _projects.FirstOrDefault(p => p.Name == name);
                return project == null ? 1 : project.NextScanId;
            }
        }

        internal void CreateProject(string name)
        {
            lock (_storageLock)
            {
                if (_projects.Any(p => p.Name == name))
                    return;
            }
            CheckWritable();
            lock (_storageLock)
            {
                if (!_projects.Any(p => p.Name == name))
                    _projects.Add(new SimulatedProject(name));
            }
        }

        /// <summary>
        /// Deletes a project (with its files) or a scan (with its panorama) or a panorama; the
        /// entry is found by its path, or a project by its name. Nothing is deleted while a scan runs.
        /// </summary>
        internal void Delete(IFileInfo file)
        {
            CheckWritable();
            if (IsScanRunning)
                throw new OperationNotSupportedException("Files can't be deleted while the scanner is scanning");
            lock (_storageLock)
            {
                if (file.Type == FileType.Folder)
                {
                    if (_projects.RemoveAll(p => p.Name == file.Name) == 0)
                        throw new FileIOException(string.Format("There is no project {0}", file.Name));
                    return;
                }
                var project = _projects.FirstOrDefault(p => p.Files.Any(f => f.Path == file.Path));
                if (project == null)
                    throw new FileIOException(string.Format("There is no file {0}", file.Path));
                var entry = project.Files.First(f => f.Path == file.Path);
                var scan = entry as SimulatedScanFile;
                project.Files.RemoveAll(f => f == entry || (scan != null && f is SimulatedPanoramaFile && ((SimulatedPanoramaFile)f).CorrespondingScanId == scan.ScanId));
            }
        }

        /// <summary>
        /// Formats the card: every project and file is gone.
        /// </summary>
        internal void DeleteAll()
        {
            CheckWritable();
            if (IsScanRunning)
                throw new OperationNotSupportedException("The card can't be formatted while the scanner is scanning");
            lock (_storageLock)
            {
                _projects.Clear();
            }
        }

        private void CheckCard()
        {
            if (!CardPresent)
                throw new InternalStorageException("There is no storage card in the scanner", true, false, false, false);
        }

        private void CheckWritable()
        {
            CheckCard();
            if (CardReadOnly)
                throw new InternalStorageException("The storage card is write-protected", false, false, true, false);
            if (FileSystemInformation.AvailableFreeSpace == 0)
                throw new InternalStorageException("The storage card is full", false, true, false, false);
        }

        private SimulatedProject Project(string name)
        {
            var project = _projects.FirstOrDefault(p => p.Name == name);
            if (project == null)
                throw new FileIOException(string.Format("There is no project {0}", name));
            return project;
        }

        /// <summary>
        /// Writes the files of a finished scan to its project: the scan, and its panorama when the
        /// scan took images.
        /// </summary>
        private List<IFileInfo> WriteScanFiles(SimulatedScanSettings run)
        {
            var written = new List<IFileInfo>();
            var points = PointsOf(run.PresetType, run.SubLevel);
            var images = run.PointFormatType == PointFormatType.CartesianCoordinatesLuminanceRGB;
            var cameraParameters = CameraParameters.ToList();
            lock (_storageLock)
            {
                var project = _projects.FirstOrDefault(p => p.Name == run.Folder);
                if (project == null)
                {
                    project = new SimulatedProject(run.Folder);
                    _projects.Add(project);
                }
                var scanId = project.NextScanId++;
                var name = string.Format("Scan{0:000}", scanId);
                var scan = new SimulatedScanFile(this, project.Name, name + ".tzf", scanId, run, points, images);
                project.Files.Add(scan);
                written.Add(scan);
                if (images)
                {
                    var panorama = new SimulatedPanoramaFile(project.Name, name + ".tzp", scanId, PanoramaCaptures(cameraParameters), cameraParameters);
                    project.Files.Add(panorama);
                    written.Add(panorama);
                }
            }
            return written;
        }

        /// <summary>
        /// A picture for scan <paramref name="scanId"/>: a sky-to-ground gradient with a tint of
        /// its own, so scans and panorama captures differ.
        /// </summary>
        internal static Stream Picture(int width, int height, int scanId, int position)
        {
            var tint = (scanId * 53 + position * 97) % 160;
            return new MemoryStream(PngImage.Encode(width, height, (x, y) =>
            {
                var sky = y < height / 2;
                var shade = 255 * y / Math.Max(1, height - 1);
                var r = sky ? 90 + tint / 2 : 120 + shade / 4;
                var g = sky ? 150 + x * 60 / Math.Max(1, width) : 100 + tint / 3;
                var b = sky ? 230 : 60 + shade / 5;
                return (Math.Min(r, 255) << 16) | (Math.Min(g, 255) << 8) | Math.Min(b, 255);
            }));
        }
    }

    /// <summary>
    /// A project folder on the card.
    /// </summary>
    internal class SimulatedProject
    {
        public SimulatedProject(string name)
        {
            Name = name;
            Uuid = Guid.NewGuid();
            Created = DateTime.Now;
            NextScanId = 1;
            Files = new List<IFileInfo>();
        }

        public string Name { get; private set; }

        public Guid Uuid { get; private set; }

        public DateTime Created { get; private set; }

        public int NextScanId { get; set; }

        public List<IFileInfo> Files { get; private set; }

        public SimulatedFolderInfo ToFolderInfo()
        {
            var lastScan = Files.OfType<SimulatedScanFile>().LastOrDefault();
            return new SimulatedFolderInfo(Name, Uuid, Created, NextScanId, Files.Select(f => f.Name).ToList(), lastScan == null ? 0 : lastScan.ScanId);
        }
    }

    internal class SimulatedFileSystemInformation : IFileSystemInformation
    {
        public SimulatedFileSystemInformation(ulong totalSize, ulong availableFreeSpace, FileSystemPermission permission)
        {
            TotalSize = totalSize;
            AvailableFreeSpace = availableFreeSpace;
            Permission = permission;
        }

        public ulong TotalSize { get; private set; }

        public ulong AvailableFreeSpace { get; private set; }

        public FileSystemPermission Permission { get; private set; }
    }

    /// <summary>
    /// A project as listed: a snapshot of the folder when it was read.
    /// </summary>
    internal class SimulatedFolderInfo : IFolderInfo
    {
        private readonly int _lastScanId;

        public SimulatedFolderInfo(string name, Guid uuid, DateTime created, int nextScanId, IEnumerable<string> filesInside, int lastScanId)
        {
            Name = name;
            Path = "/" + name;
            ProjectUuid = uuid;
            Created = created;
            NextProjectScanID = nextScanId;
            FilesInside = filesInside;
            _lastScanId = lastScanId;
        }

        public DateTime Created { get; private set; }

        public FileType Type
        {
            get { return FileType.Folder; }
        }

        public string Name { get; private set; }

        public string Path { get; private set; }

        public uint Size
        {
            get { return 0; }
        }

        public bool Locked
        {
            get { return false; }
        }

        public Guid ProjectUuid { get; private set; }

        public int NextProjectScanID { get; private set; }

        public IEnumerable<string> FilesInside { get; private set; }

        /// <summary>
        /// The preview of the project's latest scan.
        /// </summary>
        public Stream ProjectImage()
        {
            return ScannerSimulator.Picture(64, 32, _lastScanId, 0);
        }
    }

    /// <summary>
    /// A scan file: the settings it was made with and its preview images.
    /// </summary>
    internal class SimulatedScanFile : IScanFileInfo
    {
        public SimulatedScanFile(ScannerSimulator device, string project, string name, int scanId, SimulatedScanSettings settings, int points, bool images)
        {
            Name = name;
            Path = "/" + project + "/" + name;
            Created = DateTime.Now;
            ScanId = scanId;
            ScanUuid = Guid.NewGuid();
            NumberOfPoints = points;
            InstrumentLeveled = true;
            Size = (uint)Math.Min(uint.MaxValue, (images ? 16L : 12L) * points);
            ScanParameter = new SimulatedScanParameter(() => device, settings);
        }

        public DateTime Created { get; private set; }

        public FileType Type
        {
            get { return FileType.Scan; }
        }

        public string Name { get; private set; }

        public string Path { get; private set; }

        public uint Size { get; private set; }

        public bool Locked
        {
            get { return false; }
        }

        public int ScanId { get; private set; }

        public Guid ScanUuid { get; private set; }

        public IScanParameter ScanParameter { get; private set; }

        public bool InstrumentLeveled { get; private set; }

        public int NumberOfPoints { get; private set; }

        public Stream PreviewImage()
        {
            return ScannerSimulator.Picture(128, 64, ScanId, 0);
        }

        public Stream Thumbnail()
        {
            return ScannerSimulator.Picture(32, 16, ScanId, 0);
        }
    }

    /// <summary>
    /// The panorama taken with a scan: its captures and the camera settings they were taken with.
    /// </summary>
    internal class SimulatedPanoramaFile : IPanoramaFileInfo
    {
        public SimulatedPanoramaFile(string project, string name, int correspondingScanId, int numberOfCaptures, IEnumerable<ICaptureParameter> parameters)
        {
            Name = name;
            // A plain name, without folders: the app names the files it keeps the captures in after it.
            Path = project + "_" + name;
            Created = DateTime.Now;
            CorrespondingScanId = correspondingScanId;
            NumberOfCaptures = numberOfCaptures;
            PanoramaParameter = parameters.ToList();
            Size = (uint)(numberOfCaptures * 2 * 1024 * 1024);
        }

        public DateTime Created { get; private set; }

        public FileType Type
        {
            get { return FileType.Panorama; }
        }

        public string Name { get; private set; }

        public string Path { get; private set; }

        public uint Size { get; private set; }

        public bool Locked
        {
            get { return false; }
        }

        public int CorrespondingScanId { get; private set; }

        public int NumberOfCaptures { get; private set; }

        public IEnumerable<ICaptureParameter> PanoramaParameter { get; private set; }

        /// <summary>
        /// The capture at <paramref name="position"/>. Positions count the camera's stops; every
        /// fifth from 2 (2, 7, 12 ...) takes no capture, so 8 captures are at 0, 1, 3, 4, 5, 6, 8, 9.
        /// </summary>
        public Stream Thumbnail(int position)
        {
            if (position < 0 || position % 5 == 2 || position - (position + 3) / 5 >= NumberOfCaptures)
                throw new ArgumentOutOfRangeException("position");
            return ScannerSimulator.Picture(48, 32, CorrespondingScanId, position + 1);
        }
    }
}
