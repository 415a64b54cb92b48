// Stand-in for Urho.Resources.Image: it loads the bytes it is given without decoding them.
namespace Urho.Resources
{
    public class Image
    {
        internal bool IsLoaded { get; private set; }

        public bool Load(MemoryBuffer source)
        {
            IsLoaded = source.Data != null && source.Data.Length > 0;
            return IsLoaded;
        }

        // No decoded pixels to flip.
        public void FlipHorizontal()
        {
        }
    }
}
