using System;
using System.Collections.Generic;

using JetBrains.Annotations;

using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface for managing all scan parameters. Multiple instances can use the same data storage,
    /// but can not work with the same scan parameters within the same instance.
    /// </summary>
    [PublicAPI]
    public interface IScanParameter
    {
        /// <summary>
        /// Returns or sets the used scan resolution type of the scanner.
        /// </summary>
        [NotNull]
        IScanResolution Resolution { get; set; }
        //Scan Frame
        /// <summary>
        /// Returns or sets the used scan frame of the scanner.
        /// </summary>
        [NotNull]
        IFrame Frame { get; set; }
        /// <summary>
        /// Returns or sets the format of scan point.
        /// </summary>
        PointFormatType PointFormatType { get; set; }
        /// <summary>
        /// Returns or sets the used scan manage type of the scanner.
        /// </summary>
        IScanManagement Manager { get; set; }

        /// <summary>
        /// Retrieves all possible values for resolution types.
        /// </summary>
        /// <returns>
        /// The enumeration of all resolution types.
        /// </returns>
        [NotNull]
        IEnumerable<ResolutionType> ListAllScanResolutionTypes();

        /// <summary>
        /// Creates the scan resolution depending on the resolution type.
        /// </summary>
        /// <param name="resolutionType">
        /// The resolution type.
        /// </param>
        /// <returns>
        /// Interface for the configured scan resolution type.
        /// </returns>
        [NotNull]
        IScanResolution CreateScanResolution(ResolutionType resolutionType);

        /// <summary>
        /// Creates the management depending on the scan manage type.
        /// </summary>
        /// <param name="manageType">
        /// The scan manage type.
        /// </param>
        /// <returns>
        /// Interface for the configured scan management type.
        /// </returns>
        [NotNull]
        IScanManagement CreateScanManager(ScanManageType manageType);

        /// <summary>
        /// Retrieves all the supported scan management type by the interface.
        /// </summary>
        /// <returns>
        /// An enumeration of supported <see cref="ScanManageType"/>.
        /// </returns>
        [NotNull]
        IEnumerable<ScanManageType> ListSupportedScanManageTypes();

        /// <summary>
        /// Retrieves all possible values of frame types.
        /// </summary>
        /// <returns>
        /// The enumeration of all frame types.
        /// </returns>
        [NotNull]
        IEnumerable<FrameType> ListAllFrameTypes();

        /// <summary>
        /// Creates the scan frame depending on the frame type.
        /// </summary>
        /// <param name="scanFrameType">
        /// The scan frame type.
        /// </param>
        /// <returns>
        /// The scan <see cref="IFrame"/> type.
        /// </returns>
        [NotNull]
        IFrame CreateScanFrame(FrameType scanFrameType);

        /// <summary>
        /// Retrieves all possible values of Point format types.
        /// </summary>
        /// <returns>
        /// The enumeration of all resolution types.
        /// </returns>
        [NotNull]
        IEnumerable<PointFormatType> ListAllPointFormatTypes();

        /// <summary>
        /// Begins an asynchronous estimate of the scan parameter.
        /// </summary>
        /// <param name="callback">
        /// The callback function.
        /// </param>
        /// <param name="state">
        /// Object that stores the state of completion for each estimation.
        /// </param>
        /// <returns>
        /// An object that stores state information for this asynchronous operation.
        /// </returns>
        /// <remarks>
        ///   <para>End must be invoked.</para>
        /// </remarks>
        [NotNull]
        IAsyncResult BeginEstimateScan([CanBeNull] AsyncCallback callback, [CanBeNull] object state);

        /// <summary>
        /// Ends the asynchronous estimate.
        /// </summary>
        /// <param name="asyncResult">
        /// Object to track the estimation.
        /// </param>
        /// <returns>
        /// Estimation result.
        /// </returns>
        [NotNull]
        IScanEstimate EndEstimateScan([NotNull] IAsyncResult asyncResult);

        /// <summary>
        /// Estimates the scan parameter.
        /// </summary>
        /// <returns>
        /// The result of the estimation.
        /// </returns>
        [NotNull]
        IScanEstimate EstimateScan();

        // Save scan parameter
        /// <summary>
        /// Save the current preset.
        /// </summary>
        /// <returns>
        ///  <value>true</value> after successful save.
        /// </returns>
        bool SaveParameter();
    }
}
