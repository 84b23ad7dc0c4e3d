/*
 * Platform effect that, once attached, picks the native Android view behind a MAUI element and
 * hands it to the touch-delegate helper. PageTraverser's tap handler later reads that view back
 * through TargetView.
 */
using EltaRia;
using System.Runtime.Versioning;
using Sdk.Alsato.IO.Sdk.Xamarin;

namespace Sdk.Alsato.IO
{
    [SupportedOSPlatform("android")]
    public class AlsatoPlatformEffectAndroid : AlsatoPlatformEffect
    {

        private string view;

        public AlsatoPlatformEffectAndroid() { }

        internal Android.Views.View TargetView { get; private set; }

        internal AlsatoPlatformEffectAndroid(string view)
        {
            this.view = view;
        }

        protected override void OnAttached()
        {
            // Control is used only when the effect was built with a view string; otherwise
            // Container is used. With neither, nothing is registered.
            if (Control != null && view != null)
            {
                TargetView = Control;
            } else if (Container != null)
            {
                TargetView = Container;
            }
            else
            {
                return;
            }
            XamarinAddAlsatoTouchDelegate.AddAlsatoDelegate(TargetView);
        }
        protected override void OnDetached() { }
    }
}
