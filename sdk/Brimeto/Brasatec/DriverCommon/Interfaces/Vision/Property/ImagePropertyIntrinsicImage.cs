/*
 * Describes a source rectangle in pixels, given as column, row, width and height, next to a
 * separate image width and height. It carries the IntrinsicImage kind, and only the constructor
 * writes it.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsicImage : IImagePropertyIntrinsicImage
    {
        /// <summary>
        /// The two sets are stored independently and unchecked. A 100 by 50 source at column 10,
        /// row 20 can sit beside a 200 by 100 image, and nothing confirms the rectangle fits.
        /// </summary>
        public ImagePropertyIntrinsicImage(
            int sourceColumnInPixel,
            int sourceRowInPixel,
            int sourceWidthInPixel,
            int sourceHeightInPixel,
            int imageWidth,
            int imageHeight)
        {
            ImageHeight = imageHeight;

            ImageWidth = imageWidth;

            SourceHeightInPixel = sourceHeightInPixel;

            SourceRowInPixel = sourceRowInPixel;

            SourceWidthInPixel = sourceWidthInPixel;

            SourceColumnInPixel = sourceColumnInPixel;
        }

        public ImagingPropertyType ImagingPropertyType => ImagingPropertyType.IntrinsicImage;

        public int ImageWidth { get; private set; }

        public int ImageHeight { get; private set; }

        public int SourceColumnInPixel { get; private set; }

        public int SourceRowInPixel { get; private set; }

        public int SourceWidthInPixel { get; private set; }

        public int SourceHeightInPixel { get; private set; }
    }
}
