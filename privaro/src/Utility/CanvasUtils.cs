/*
 * Paints a white mask over a canvas while leaving a rounded-rectangle hole, with the hole's
 * geometry scaled by display density. PerformClipOperation builds one region for the whole
 * container and another for the hole, combines them with the caller's region operation, and fills
 * only the resulting area. GetUpdatedRectangleBasedOnDeviceDensity converts the hole's edges to
 * pixels and is also usable on its own.
 */
using SkiaSharp;
using Xamarin.Essentials;

namespace privaro.Utility
{
    public static class CanvasUtils
    {

        /// <summary>
        /// Defines the clipping behaviour for the canvas page.
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="operationDetails"></param>
        /// <param name="regionOp"></param>
        public static void PerformClipOperation(SKCanvas canvas, CanvasOperationDetails operationDetails, SKRegionOperation regionOp)
        {
            // define the mask color.
            SKPaint backgroundPaint = new SKPaint { Style = SKPaintStyle.Fill, Color = SKColors.White };

            // Get the canvas width and height details.
            SKRectI containerRect = operationDetails.containerRect;

            // Get the clipping operation parameters.
            SKRect clipingRect = operationDetails.clipingRect;

            // Apply the transparent frame over the clipping rect area.
            SKRectI clipingTransparenSpace = new SKRectI((int)(clipingRect.Left - operationDetails.clipingRectTransparentSpace),
                (int)(clipingRect.Top - operationDetails.clipingRectTransparentSpace),
                (int)(clipingRect.Right + operationDetails.clipingRectTransparentSpace),
                (int)(clipingRect.Bottom + operationDetails.clipingRectTransparentSpace));
            // The transparent margin is added before scaling, so it is in the same units as the
            // clip rect: with left 100, margin 10 and density 2, the left edge becomes 90 and then
            // 180.
            clipingTransparenSpace = GetUpdatedRectangleBasedOnDeviceDensity(clipingTransparenSpace);

            // define the regions
            using (SKRegion firstRegion = new SKRegion())
            {
                // This region covers the container and serves only as the starting shape copied
                // into the mask and hole regions below.
                firstRegion.SetRect(containerRect);

                using (SKRegion viewRegion = new SKRegion(firstRegion))
                using (SKRegion clipRegion = new SKRegion(firstRegion))
                {
                    // mask region.
                    using (SKPath view = new SKPath())
                    {
                        // The mask region is the full container rectangle.
                        view.AddRect(containerRect);
                        viewRegion.SetPath(view);
                    }

                    // clipping region to create a transparent hole in the mask
                    using (SKPath roundedRegion = new SKPath())
                    {
                        // The margin is added to the corner radius so the enlarged hole keeps
                        // matching corners, e.g. radius 8, margin 4 and density 3 give 36.
                        float clipingRectCornerRadius = (float)((operationDetails.clipingRectCornerRadius + operationDetails.clipingRectTransparentSpace)* DeviceDisplay.MainDisplayInfo.Density);
                        SKRoundRect roundedRectangle = new SKRoundRect(clipingTransparenSpace, clipingRectCornerRadius, clipingRectCornerRadius);
                        roundedRegion.AddRoundRect(roundedRectangle, SKPathDirection.Clockwise);
                        clipRegion.SetPath(roundedRegion);
                    }

                    // re-combine mask and clipped region
                    viewRegion.Op(clipRegion, regionOp);

                    // clip mask and fill
                    canvas.Save();
                    // After the Op call, viewRegion holds the combined shape; with
                    // SKRegionOperation.Difference that is the container minus the rounded hole.
                    canvas.ClipRegion(viewRegion, SKClipOperation.Intersect);
                    // DrawPaint covers the whole canvas, so the clip alone limits the white fill
                    // to the combined region.
                    canvas.DrawPaint(backgroundPaint);
                    // Restoring drops the clip, so drawing after this call is not confined to the
                    // mask.
                    canvas.Restore();
                }
            }
        }

        /// <summary>
        /// Multiplies each edge by the main display density and truncates toward zero with the int
        /// cast.
        /// </summary>
        public static SKRectI GetUpdatedRectangleBasedOnDeviceDensity(SKRectI rect)
        {
            DisplayInfo mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            // For example, density 2.625 turns a left edge of 90 into 236.25, stored as 236.
            SKRectI updatedClippingRect = new SKRectI()
            {
                Top = (int)(rect.Top * mainDisplayInfo.Density),
                Left = (int)(rect.Left * mainDisplayInfo.Density),
                Right = (int)(rect.Right * mainDisplayInfo.Density),
                Bottom = (int)(rect.Bottom * mainDisplayInfo.Density)
            };

            return updatedClippingRect;
        }
    }
}
