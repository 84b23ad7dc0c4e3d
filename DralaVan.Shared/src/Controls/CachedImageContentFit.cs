/*
 * Sizes a cached image to its available space while keeping the image's own aspect ratio.
 * OnMeasure asks the base for the unconstrained size, then scales it to the single finite
 * constraint, or fits it inside both.
 */
using System;
using FFImageLoading;
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace DralaVan.Shared.Controls
{
    public class CachedImageContentFit : CachedImage
    {
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            try
            {
                // Measuring with infinite constraints gives the image's natural size, which the
                // later steps scale.
                var result = base.OnMeasure(double.PositiveInfinity, double.PositiveInfinity);
                var request = result.Request;

                var imageRatio = request.Width / request.Height;
                // A zero width and zero height give 0/0 = NaN, so the base result is returned
                // unchanged.
                if (double.IsNaN(imageRatio))
                    return result;

                if (!double.IsInfinity(heightConstraint) && double.IsInfinity(widthConstraint))
                    widthConstraint = heightConstraint * request.Width / request.Height;
                else if (!double.IsInfinity(widthConstraint) && double.IsInfinity(heightConstraint))
                    heightConstraint = widthConstraint * request.Height / request.Width;
                else if (double.IsInfinity(heightConstraint) && double.IsInfinity(widthConstraint))
                {
                    widthConstraint = request.Width;
                    heightConstraint = request.Height;
                }
                else
                {
                    var imageConstraintRatio = widthConstraint / heightConstraint;
                    // Example: a 200x100 image in a 300x300 space is limited by width, so the
                    // ratio is 1.5 and the size is 300x150.
                    var ratio = imageRatio >= imageConstraintRatio ? widthConstraint / request.Width : heightConstraint / request.Height;
                    widthConstraint = request.Width * ratio;
                    heightConstraint = request.Height * ratio;

                }
                result = new SizeRequest(new Size(widthConstraint, heightConstraint));
                return result;

            }
            catch (Exception)
            {
                // If measuring throws, the current constraint values are returned as the requested
                // size.
                return new SizeRequest(new Size(widthConstraint, heightConstraint));
            }

        }
    }
}
