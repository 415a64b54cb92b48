/*
 * Records the image size in whole pixels, plus the principal distance and principal point as
 * fractional pixel values. The constructor sets them once, and the record carries the Intrinsic
 * kind.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsic : IImagePropertyIntrinsic
    {
        /// <summary>
        /// Nothing ties the principal point to the size. With width 640 and height 480, a column of
        /// 700.5 or a negative row is stored unchanged.
        /// </summary>
        public ImagePropertyIntrinsic(
            int    widthInPixel,
            int    heightInPixel,
            double principalDistanceInPixel,
            double principalPointColumnInPixel,
            double principalPointRowInPixel)
        {
            PrincipalPointRowInPixel = principalPointRowInPixel;

            WidthInPixel = widthInPixel;

            PrincipalPointColumnInPixel = principalPointColumnInPixel;

            PrincipalDistanceInPixel = principalDistanceInPixel;

            HeightInPixel = heightInPixel;
        }

        public ImagingPropertyType ImagingPropertyType => ImagingPropertyType.Intrinsic;

        public int WidthInPixel { get; private set; }

        public int HeightInPixel { get; private set; }

        public double PrincipalDistanceInPixel { get; private set; }

        public double PrincipalPointColumnInPixel { get; private set; }

        public double PrincipalPointRowInPixel { get; private set; }
    }
}
