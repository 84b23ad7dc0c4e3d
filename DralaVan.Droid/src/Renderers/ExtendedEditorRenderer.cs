/*
 * Renders an ExtendedEditor on Android with a transparent background, at most five visible lines,
 * and an optional rounded black border switched by HasRoundedCorner.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using DralaVan.Shared.Controls;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace DralaVan.Droid.Renderers
{
    public class ExtendedEditorRenderer : EditorRenderer
    {
        private Drawable originalBackground;

        public ExtendedEditorRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                Control.SetBackgroundColor(Android.Graphics.Color.Transparent);
                Control.SetMaxLines(5);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            var element = (ExtendedEditor)Element;
            // Only changes to HasRoundedCorner are handled here, so the border follows that
            // property only when it changes after the renderer exists.
            if (ExtendedEditor.HasRoundedCornerProperty.PropertyName == e.PropertyName)
            {
                if (element.HasRoundedCorner)
                {
                    ApplyBorder();
                }
                else
                {
                    Control.Background = originalBackground;
                }


            }
        }

        /// <summary>
        /// Builds a fresh drawable with a 10 pixel corner radius and a 2 pixel black stroke and
        /// makes it the native control's background, replacing the transparent one.
        /// </summary>
        private void ApplyBorder()
        {
            GradientDrawable gd = new GradientDrawable();
            gd.SetCornerRadius(10);
            gd.SetStroke(2, Xamarin.Forms.Color.Black.ToAndroid());
            Control.Background = gd;
        }
    }
}
