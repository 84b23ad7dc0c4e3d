/*
 * Styles login entries on Android with left padding, vertical centring and a rectangular drawable
 * whose stroke changes with focus and with the entry's StyleId.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using DralaVan.Shared.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace DralaVan.Droid.Renderers
{
    public class LoginEntryRenderer : EntryRenderer
    {
        public LoginEntryRenderer(Android.Content.Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control == null) { return; }

            Control.SetBackgroundResource(Resource.Drawable.underline_entry);
            Control.SetPadding(20, Control.PaddingTop, Control.PaddingRight, Control.PaddingBottom);
            Control.Gravity = GravityFlags.CenterVertical;

            var gd = new GradientDrawable();
            gd.SetShape(ShapeType.Rectangle);

            // StyleId BorderGray500 gets a 1 pixel Gray500 stroke at rest; any other id gets a 5
            // pixel transparent stroke, so no line shows.
            if (e.NewElement?.StyleId == "BorderGray500")
                gd.SetStroke(1, ResourceHelper.GetColor("Gray500").ToAndroid());
            else
                gd.SetStroke(5, Android.Graphics.Color.Transparent);

            gd.SetCornerRadius(3);

            if (e.NewElement != null)
            {
                // The handlers change the same drawable that becomes the background, so focus
                // restyles the field in place: gaining focus gives a 5 pixel Blue400 stroke unless
                // StyleId is NoBorder, and losing focus restores the resting stroke.
                e.NewElement.Unfocused += (object sender, FocusEventArgs evt) =>
                {
                    if (e.NewElement.StyleId == "BorderGray500")
                        gd.SetStroke(1, ResourceHelper.GetColor("Gray500").ToAndroid());
                    else
                        gd.SetStroke(5, Android.Graphics.Color.Transparent);
                };
                e.NewElement.Focused += (object sender, FocusEventArgs evt) =>
                {
                    if (e.NewElement.StyleId != "NoBorder")
                        gd.SetStroke(5, ResourceHelper.GetColor("Blue400").ToAndroid());
                };
            }

            Control.SetBackground(gd);
        }
    }

}
