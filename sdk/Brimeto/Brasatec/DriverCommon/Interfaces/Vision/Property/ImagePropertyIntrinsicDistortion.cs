/*
 * Keeps a lens type, an angular magnification, four symmetric terms numbered 2 to 8, and
 * asymmetric terms for row and column, under the Distortion kind. Only the constructor writes
 * these values.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsicDistortion : IImagePropertyIntrinsicDistortion
    {
        /// <summary>
        /// Every argument is required and stored exactly as passed, so a zero for any unused term
        /// must be passed explicitly. Nothing checks that the values suit the chosen lens.
        /// </summary>
        public ImagePropertyIntrinsicDistortion(
            LensType lens,
            double   angularMagnification,
            double   symmetric2,
            double   symmetric4,
            double   symmetric6,
            double   symmetric8,
            double   asymmetricRow,
            double   asymmetricCol)
        {
            AsymmetricCol = asymmetricCol;

            Lens = lens;

            Symmetric6 = symmetric6;

            Symmetric2 = symmetric2;

            Symmetric8 = symmetric8;

            Symmetric4 = symmetric4;

            AngularMagnification = angularMagnification;

            AsymmetricRow = asymmetricRow;
        }

        public ImagingPropertyType ImagingPropertyType => ImagingPropertyType.Distortion;

        public LensType Lens { get; private set; }

        public double AngularMagnification { get; private set; }

        public double Symmetric2 { get; private set; }

        public double Symmetric4 { get; private set; }

        public double Symmetric6 { get; private set; }

        public double Symmetric8 { get; private set; }

        public double AsymmetricRow { get; private set; }

        public double AsymmetricCol { get; private set; }
    }
}
