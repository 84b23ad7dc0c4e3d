/*
 * Renders the shared CircleView as a box clipped to a rounded rectangle. OnElementChanged reads
 * the element's corner radius in density-independent units and converts it to pixels,
 * OnSizeChanged builds the clip path from the current size, and Draw clips to that path before
 * drawing the box.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using DralaVan.Shared.Controls;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(CircleView), typeof(DralaVan.Droid.Renderers.CircleViewRenderer))]
namespace DralaVan.Droid.Renderers
{
    public class CircleViewRenderer : BoxRenderer
    {
        private float _cornerRadius;
        private RectF _bounds;
        private Path _path;

        public CircleViewRenderer(Context context) : base(context)
        {
        }


        /// <summary>
        /// ApplyDimension with Dip scales by screen density, e.g. a CornerRadius of 10 on a
        /// density-2.0 screen gives 20 pixels.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.BoxView> e)
        {
            base.OnElementChanged(e);

            if (this.Element == null)
            {
                return;
            }

            var element = (CircleView) Element;
            _cornerRadius=TypedValue.ApplyDimension(ComplexUnitType.Dip, (float)element.CornerRadius, Context.Resources.DisplayMetrics);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            // The bounds are rebuilt when either side changes or on first layout.
            if (w != oldw || h != oldh || _bounds == null)
            {
                _bounds = new RectF(0, 0, w, h);
            }

            // The path is rebuilt on every size change from the current bounds and the radius set
            // in OnElementChanged.
            _path = new Path();
            _path.Reset();
            _path.AddRoundRect(_bounds, _cornerRadius, _cornerRadius, Path.Direction.Cw);
            _path.Close();
        }


        /// <summary>
        /// Save and Restore keep the clip local to this view, so the canvas state after drawing
        /// matches the state before.
        /// </summary>
        public override void Draw(Canvas canvas)
        {
            canvas.Save();
            canvas.ClipPath(_path);
            base.Draw(canvas);
            canvas.Restore();
        }
    }
}
