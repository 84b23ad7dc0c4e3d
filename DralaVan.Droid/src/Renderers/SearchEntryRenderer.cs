/*
 * Renders a Forms Entry on Android with a transparent color drawable as its native background,
 * which removes the default EditText drawable; it does nothing when no native control exists.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace DralaVan.Droid.Renderers
{
    public class SearchEntryRenderer : EntryRenderer
    {
        public SearchEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control == null) { return; }

            Control.Background = new ColorDrawable(Android.Graphics.Color.Transparent);

        }
    }
}
