using System;
using System.IO;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using Brimeto.Brasatec.Interfaces.Files;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface to access existing scan files.
    /// </summary>
    [PublicAPI]
    public interface IScanFileInfo : IFileInfo
    {
        /// <summary>
        /// Retrieves the numeric identifier stored in the file.
        /// </summary>
        /// <value>
        /// ID number of the scan file.
        /// </value>
        int ScanId { get; }

        /// <summary>
        /// Retrieves the UUID of the scan file.
        /// </summary>
        /// <value>
        /// UUID of the scan file.
        /// </value>
        Guid ScanUuid { get; }

        /// <summary>
        /// Retrieves the scan parameters stored in the file.
        /// </summary>
        /// <value>
        /// Scan parameters.
        /// </value>
        [NotNull]
        IScanParameter ScanParameter { get; }

        /// <summary>
        /// The scan color preview image.
        /// </summary>
        /// <value>
        /// Color preview image. If there is no image embedded in the file please returns
        /// stream of one pixel with dimension of 1*1 px
        /// </value>
        [NotNull]
        Stream PreviewImage();

        /// <summary>
        /// The scan color thumbnail.
        /// </summary>
        /// <value>
        /// Color thumbnail. If there is no image embedded in the file please returns
        /// stream of one pixel with dimension of 1*1 px
        /// </value>
        [NotNull]
        Stream Thumbnail();

        /// <summary>
        /// The scan file has instrument leveled or not.
        /// </summary>
        /// <value>
        /// Scan file has instrument leveled
        /// </value>
        bool InstrumentLeveled { get; }

        /// <summary>
        /// The scan file has number of points.
        /// </summary>
        /// <value>
        /// Number of points
        /// </value>
        int NumberOfPoints { get; }
    }
}
