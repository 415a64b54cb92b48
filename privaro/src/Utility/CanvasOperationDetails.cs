/*
 * Holds a container rectangle plus a clipping rectangle with its transparent spacing and corner
 * radius for canvas drawing.
 */
using SkiaSharp;

namespace privaro.Utility
{
    public struct CanvasOperationDetails
    {
        public SKRectI containerRect;
        public SKRect clipingRect;
        public int clipingRectTransparentSpace;
        public float clipingRectCornerRadius;
    }
}
