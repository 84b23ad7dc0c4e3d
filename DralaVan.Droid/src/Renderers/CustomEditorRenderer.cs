/*
 * Renders a Forms Editor on Android with its native background replaced by a transparent color,
 * which drops the default EditText drawable; nothing happens until a native control exists.
 */
using Android.Content;
using Android.Graphics;
using DralaVan.Shared.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace DralaVan.Droid.Renderers
{
    public class CustomEditorRenderer : EditorRenderer
    {
        public CustomEditorRenderer(Context context) : base(context)
        {


        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            if (Control == null) { return; }

            Control?.SetBackgroundColor(Android.Graphics.Color.Transparent);
        }
    }
}
