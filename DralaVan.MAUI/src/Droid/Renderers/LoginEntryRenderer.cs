/*
 * Compatibility renderer that gives Entry controls a rounded border that reacts to focus. After
 * base setup it applies the input_border resource and padding. It then sets a GradientDrawable
 * with corner radius 10 as the background, and the element's StyleId picks the stroke: a 1-wide
 * Gray500 stroke for "BorderGray500", otherwise a 5-wide transparent one. Focusing shows a 5-wide
 * Blue400 stroke unless StyleId is "NoBorder", and unfocusing restores the resting stroke.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Microsoft.Maui.Controls.Platform;
using DralaVan.Shared.Helpers;

namespace DralaVan.Droid.Renderers
{
    public class LoginEntryRenderer : EntryRenderer
    {
        public LoginEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            // Without a native control there is nothing to style.
            if (Control == null)
                return;

            // This background is replaced by the gradient drawable at the end of the method, while
            // the padding and gravity remain.
            Control.SetBackgroundResource(Resource.Drawable.input_border);
            Control.SetPadding(20,30,20,30);
            Control.Gravity = GravityFlags.CenterVertical;
            var gd = new GradientDrawable();
            gd.SetShape(ShapeType.Rectangle);

            if (e.NewElement?.StyleId == "BorderGray500")
            {
                gd.SetStroke(1,  ResourceHelper.GetColor("Gray500").ToAndroid());
            }
            else
            {
                // A fully transparent ARGB colour reserves the stroke width without showing a
                // border.
                gd.SetStroke(5, Microsoft.Maui.Graphics.Color.FromArgb("#00000000").ToAndroid());
            }
            gd.SetCornerRadius((float)10);

            // The handlers close over gd, so changing its stroke updates the live background
            // without setting it again.
            if (e.NewElement != null)
            {
                e.NewElement.Unfocused += (object sender, FocusEventArgs evt) =>
                {
                    if (e.NewElement.StyleId == "BorderGray500")
                    {
                        gd.SetStroke(1, ResourceHelper.GetColor("Gray500").ToAndroid());
                    }
                    else
                    {
                        gd.SetStroke(5, Microsoft.Maui.Graphics.Color.FromArgb("#00000000").ToAndroid());
                    }
                };

                e.NewElement.Focused += (object sender, FocusEventArgs evt) =>
                {
                    if (e.NewElement.StyleId != "NoBorder")
                    {
                        gd.SetStroke(5, ResourceHelper.GetColor("Blue400").ToAndroid());
                    }
                    else
                    {
                        gd.SetStroke(5, Microsoft.Maui.Graphics.Color.FromArgb("#00000000").ToAndroid());
                    }
                };
            }

            // Installed after the stroke and radius are set, and later focus changes update this
            // same drawable in place.
            Control.SetBackground(gd);
       }
    }
}
