// Stand-in for Urho.Urho2D.Texture2D: it takes an image that has been loaded.
using Urho.Resources;

namespace Urho.Urho2D
{
    public class Texture2D
    {
        public bool SetData(Image image, bool useAlpha) => image.IsLoaded;
    }
}
