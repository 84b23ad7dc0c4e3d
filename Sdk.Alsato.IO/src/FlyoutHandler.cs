/*
 * Maps the open or closed state of the app's drawer onto a listener's open and closed callbacks.
 * HandleFlyout dispatches on the page kind, reading IsPresented for a FlyoutPage or
 * FlyoutIsPresented for a Shell; any other page kind reports the drawer as closed. Each callback
 * is skipped when no listener was given.
 */
using Microsoft.Maui.Controls;
using System.Runtime.Versioning;

namespace Sdk.Alsato.IO
{
    [SupportedOSPlatform("android")]
    internal class FlyoutHandler
    {
        private global::Sdk.Alsato.IO.Sdk.Xamarin.XamarinFlyoutPageListener flyoutPageListener;

        internal FlyoutHandler(global::Sdk.Alsato.IO.Sdk.Xamarin.XamarinFlyoutPageListener listener) 
        {
            flyoutPageListener = listener;
        }
        internal void HandleFlyout(Page mainPage)
        {
            // FlyoutPage is tested before Shell. The typed overloads are private, so callers pass
            // any Page through this one.
            FlyoutPage flyoutPage = mainPage as FlyoutPage;
            if (flyoutPage != null)
            {
                HandleFlyout(flyoutPage);
                return;
            }

            Shell shellPage = mainPage as Shell;
            if (shellPage != null)
            {
                HandleFlyout(shellPage);
                return;
            }

            // A page with no flyout at all is treated as a closed drawer, so the listener still
            // hears a state.
            if(flyoutPageListener != null)
            {
                flyoutPageListener.OnDrawerClosed();
            }
        }

        private void HandleFlyout(FlyoutPage flyoutPage)
        {
            if (flyoutPage == null) {
                return;
            }
            if (flyoutPage.IsPresented)
            {
                OpenFlyout();
            }
            else
            {
                CloseFlyout();
            }
        }

        private void HandleFlyout(Shell shellPage)
        {
            if (shellPage == null) {
                return;
            }
            if (shellPage.FlyoutIsPresented)
            {
                OpenFlyout();
            }
            else
            {
                CloseFlyout();
            }
        }

        private void OpenFlyout()
        {
            if (flyoutPageListener != null) 
            {
                flyoutPageListener.OnDrawerOpen();
            }
        }

        private void CloseFlyout()
        {
            if (flyoutPageListener != null)
            {
                flyoutPageListener.OnDrawerClosed();
            }
        }
    }
} 
