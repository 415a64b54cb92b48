using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    /// <inheritdoc cref="IImagePropertyOpticalZoomStep" />
    public class ImagePropertyOpticalZoomStep : IImagePropertyOpticalZoomStep
    {
        /// <summary>
        /// Constructor takes the Zoom Step value to set
        /// </summary>
        /// <param name="zoomStep">The optical zoom step value</param>
        public ImagePropertyOpticalZoomStep(int zoomStep)
        {
            // Stored as given. No range is checked, so any int is accepted.
            ZoomStep = zoomStep;
        }

        /// <inheritdoc cref="IImagingProperty.ImagingPropertyType" />
        public ImagingPropertyType ImagingPropertyType =>
            ImagingPropertyType.OpticalZoomStep;

        /// <inheritdoc cref="IImagePropertyOpticalZoomStep.ZoomStep" />
        public int ZoomStep { get; private set; }
    }

    /// <inheritdoc cref="IImagePropertySlopeDistance" />
    public class ImagePropertySlopeDistance : IImagePropertySlopeDistance
    {
        /// <summary>
        /// Constructor takes the Slope Distance value to set
        /// </summary>
        /// <param name="slopeDistance">The Slope Distance</param>
        public ImagePropertySlopeDistance(double slopeDistance)
        {
            // Stored as given. Negative, zero or NaN distances are not rejected here.
            SlopeDistance = slopeDistance;
        }

        /// <inheritdoc cref="IImagingProperty.ImagingPropertyType" />
        public ImagingPropertyType ImagingPropertyType =>
            ImagingPropertyType.SlopeDistance;

        /// <inheritdoc cref="IImagePropertySlopeDistance.SlopeDistance" />
        public double SlopeDistance { get; private set; }
    }

    /// <inheritdoc cref="IImagePropertyWhiteBalance" />
    public class ImagePropertyWhiteBalance : IImagePropertyWhiteBalance
    {
        /// <summary>
        /// Constructor takes the White Balance type value to set
        /// </summary>
        /// <param name="whiteBalanceType">The white balance type</param>
        public ImagePropertyWhiteBalance(WhiteBalanceType whiteBalanceType)
        {
            // Any enum value is accepted, including values cast from integers that name no defined
            // member.
            WhiteBalanceType = whiteBalanceType;
        }

        /// <inheritdoc cref="IImagingProperty.ImagingPropertyType" />
        public ImagingPropertyType ImagingPropertyType =>
            ImagingPropertyType.WhiteBalance;

        /// <inheritdoc cref="IImagePropertyWhiteBalance.WhiteBalanceType" />
        public WhiteBalanceType WhiteBalanceType { get; private set; }
    }
}
