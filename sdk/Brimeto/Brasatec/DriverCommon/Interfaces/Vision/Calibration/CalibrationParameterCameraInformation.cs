using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Calibration
{
    /// <summary>
    /// Contains a set of supported <see cref="CameraInformation"/>.
    /// </summary>
    public class CalibrationParameterCameraInformation : ICalibrationParameterCameraInformation
    {
        #region Private Members

        private readonly CameraInformation[] m_SupportedDisplayCameraInformation;

        private CameraInformation m_CameraInformation;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationParameterCameraInformation"/> class.
        /// </summary>
        /// <param name="defaultCameraInformation">the default <see cref="CameraInformation"/></param>
        /// <param name="supportedCameraInformation">list of all supported <see cref="CameraInformation"/></param>
        /// <exception cref="System.ArgumentException">defaultCameraInformation</exception>
        public CalibrationParameterCameraInformation(CameraInformation defaultCameraInformation, IEnumerable<CameraInformation> supportedCameraInformation)
        {
            // The supported list is copied to an array once, so later changes to the caller's
            // sequence do not affect which cameras are accepted. A null sequence throws before any
            // check.
            m_SupportedDisplayCameraInformation = supportedCameraInformation.ToArray();

            // The default must itself pass the same membership test the setter uses, so the
            // current value is always one of the supported entries from construction on.
            if (!m_SupportedDisplayCameraInformation.Contains(defaultCameraInformation))
            {
                throw new System.ArgumentException("Default camera information must be supported");
            }

            m_CameraInformation = defaultCameraInformation;
        }

        /// <summary>
        /// Gets the type of the calibration parameter.
        /// </summary>
        /// <value>
        /// The calibration parameter type.
        /// </value>
        public CalibrationParameterType Type
        {
            get { return CalibrationParameterTypeVision.CameraInformation; }
        }

        /// <summary>
        /// Returns all supported <see cref="CameraInformation"/>
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CameraInformation> ListSupportedCameras()
        {
            // This returns the internal array itself, not a copy, so a caller that casts it back
            // to an array can change the supported set.
            return m_SupportedDisplayCameraInformation as IEnumerable<CameraInformation>;
        }

        /// <summary>
        /// Gets or sets the currently used <see cref="CameraInformation"/>.
        /// </summary>
        /// <value>
        /// The <see cref="CameraInformation"/>
        /// </value>
        public CameraInformation CameraInformation
        {
            get { return m_CameraInformation; }
            set
            {
                // Membership uses the default equality of CameraInformation, so whether an equal
                // but distinct instance is accepted depends on how that type defines Equals.
                if (!IsSupported(value))
                {
                    // A rejected value leaves the current camera unchanged, because the throw
                    // happens before the assignment.
                    throw new System.ArgumentException("Resolution is not supported.");
                }

                m_CameraInformation = value;
            }
        }

        /// <summary>
        /// Checks whether the given <see cref="CameraInformation" /> is supported.
        /// </summary>
        /// <param name="cameraInformation">The camera information.</param>
        /// <returns>
        ///   <c>true</c> if camera information is supported; otherwise <c>false</c>.
        /// </returns>
        public bool IsSupported(CameraInformation cameraInformation)
        {
            // An empty supported list is impossible once constructed, since the constructor
            // requires the default to be present.
            return m_SupportedDisplayCameraInformation.Contains(cameraInformation);
        }
    }
}
