using Brimeto.Brasatec.Interfaces.Vision.Property;
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
  using Brimeto.Brasatec.Interfaces.Vision.Property;

  /// <summary>
  /// Defines an imaging property that can be assigned to an image object.
  /// </summary>
  /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Property.IImagePropertyCameraSpecs" />
  public class ImagePropertyCameraSpecs : IImagePropertyCameraSpecs
    {
    /// <summary>
    /// Initializes a new instance of the <see cref="ImagePropertyCameraSpecs"/> class.
    /// </summary>
    /// <param name="pixelSize">Size of the pixel.</param>
    public ImagePropertyCameraSpecs(double pixelSize)
    {
        // Stored unchecked, so zero or negative sizes pass through to any code that divides by it.
        PixelSize = pixelSize;
    }

    /// <summary>
    /// Gets the indication of the image property type is pixel based and supported.
    /// </summary>
    public ImagingPropertyType ImagingPropertyType
    {
      // Fixed tag used to find the camera specs among image properties.
      get { return ImagingPropertyType.CameraSpecs; }
    }

    /// <summary>
    /// Gets the size of the pixel.
    /// </summary>
    /// <value>
    /// The size of the pixel.
    /// </value>
    public double PixelSize { get; private set; }

    }
}
