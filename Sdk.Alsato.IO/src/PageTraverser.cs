/*
 * Walks a MAUI view tree depth-first and instruments each view that has a single-tap recognizer.
 * Instrumenting attaches the Android platform effect, which registers a native touch delegate, and
 * subscribes to the recognizer's Tapped event. When a tap fires, the handler replays a synthetic
 * down and up touch into that delegate. Layouts, compatibility layouts, list view cells and, when
 * Telerik is present, side drawers and slide views are descended into.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.Views;
using Microsoft.Maui.Controls;
using EltaRia;
using System.Runtime.Versioning;
using Sdk.Alsato.IO.Additions.internals.thirdPartyLibs;
using View = Microsoft.Maui.Controls.View;

namespace Sdk.Alsato.IO
{
    [SupportedOSPlatform("android")]
    internal class PageTraverser
    {
        /// <summary>
        /// Milliseconds to wait before the single retry of adding the effect; the sleep blocks the
        /// calling thread.
        /// </summary>
        private const int SLEEP_TIME = 100;
        /// <summary>
        /// These must match the private handler's method name and the recognizer's event name
        /// exactly, because both are looked up by reflection.
        /// </summary>
        private const string TapEventHandlerMethodName = "Tap_Tapped";
        private const string TapEventName = "Tapped";

        
        internal void Traverse(ContentPage currentPage)
        {
            if (currentPage == null)
            {
                return;
            }
            var contentPageContent = currentPage.Content;
            if (contentPageContent != null)
            {
                Traverse(contentPageContent);
            }
        }

        internal void Traverse(View view)
        {
            if (view == null)
            {
                return;
            }
            
            // Each view is handled before its children, so a parent and a child can each get their
            // own effect.
            AddAlsatoDelegateAndGestureListener(view);

            if (view is Layout layout)
            {
                HandleLayoutView(layout);
            }
            else if (view is Microsoft.Maui.Controls.Compatibility.Layout) 
            { 
                HandleLayoutView((Microsoft.Maui.Controls.Compatibility.Layout)view);
            }
            else if (view is ListView listView)
            {
                // Only ViewCell entries in TemplatedItems carry a view to walk; other cell kinds
                // are skipped.
                foreach (Cell item in listView.TemplatedItems)
                {
                    if (item is ViewCell viewCell)
                    {
                        Traverse(viewCell.View);
                    }
                }
            }

            // Drawer main content, drawer side content and slide view content are reached through
            // the Telerik helpers rather than the layout branches above.
            if (Telerik.HasTelerik)
            {
                RadSideDrawerContent drawerContent = RadSideDrawer.Content(view);
                if (drawerContent != null)
                {
                    Traverse(drawerContent.MainContent);
                    Traverse(drawerContent.DrawerContent);
                }

                var slideView = RadSlideView.Content(view);
                if (slideView != null)
                {
                    Traverse(slideView);
                }
            }
        }

        internal void HandleLayoutView(Layout layout)
        {
            foreach (var item in layout.Children)
            {
                View child = (View)item;
                Traverse(child);
            }
        }

        internal void HandleLayoutView(Microsoft.Maui.Controls.Compatibility.Layout layout)
        {
            foreach (View child in layout.Children)
            {
                Traverse(child);
            }
        }

        /// <summary>
        /// Each effect is created with the view's type name, which makes it prefer the native
        /// Control over the Container when attaching. On failure it waits once and retries, and it
        /// returns false only if the retry also fails.
        /// </summary>
        internal bool AddAlsatoEffectToViewWithRetry(View view)
        {
            AlsatoPlatformEffectAndroid alsatoEffect = new AlsatoPlatformEffectAndroid(view.GetType().ToString());
            try
            {
                view.Effects.Add(alsatoEffect);
            }
            catch (Exception ex)
            {
                AlsatoLogger.Warn("AddAlsatoEffectToViewWithRetry, please make sure you've registered Effects in your app", ex);
                // sleep and retry
                try
                {
                    System.Threading.Thread.Sleep(SLEEP_TIME);
                    view.Effects.Add(alsatoEffect);
                }
                catch (Exception retryException)
                {
                    AlsatoLogger.Warn("AddAlsatoEffectToViewWithRetry, retrying, please make sure you've registered Effects in your app", retryException);
                    return false;
                }
            }
            return true;
        }

        internal View AddAlsatoDelegateAndGestureListener(View view)
        {
            try
            {
                TapGestureRecognizer tap = AlsatoGestureAnalyzer.getTapGestureRecognizerWithOneTap(view.GestureRecognizers);
                if (tap == null)
                {
                    return view;
                }
                // An existing AlsatoPlatformEffect means an earlier walk already instrumented the
                // view, for example when the same page is traversed again on a page change. In
                // that case neither the effect nor a second Tapped handler is added.
                if (view.Effects.OfType<EltaRia.AlsatoPlatformEffect>().Any())
                { 
                    // don't duplicate effect
                    return view;
                }
                // The Tapped handler is added only once the effect is in place, because the
                // handler needs the effect's TargetView.
                if (!AddAlsatoEffectToViewWithRetry(view))
                    {
                        return view;
                    }
                AddTapEventHandler(tap);
            }
            catch (Exception ex)
            {
                AlsatoLogger.Warn("AddAlsatoDelegateAndGestureListener", ex);
            }
            return view;
        }

        /// <summary>
        /// Runs on a tap of an instrumented view. It finds the view's Android effect and returns
        /// early when the native view or its touch delegate is missing.
        /// </summary>
        private void Tap_Tapped(object sender, EventArgs e)
        {
            if (sender is View view)
            {
                var viewEffects = view.Effects.OfType<AlsatoPlatformEffectAndroid>();
                if (viewEffects == null)
                {
                    return;
                }

                AlsatoPlatformEffectAndroid android = viewEffects.First();
                if (android == null)
                {
                    return;
                }
                if (android.TargetView == null)
                {
                    return;
                }
                if (android.TargetView.TouchDelegate == null)
                {
                    return;
                }

                // Both synthetic events use zero times and coordinates (0, 0). Down is sent before
                // up so the delegate sees one complete touch.
                MotionEvent downMotionEvent = MotionEvent.Obtain(
                        downTime: 0,
                        eventTime: 0,
                        action: MotionEventActions.Down,
                        x: 0,
                        y: 0,
                        metaState: MetaKeyStates.None
                );
                android.TargetView.TouchDelegate.OnTouchEvent(downMotionEvent);
                MotionEvent upMotionEvent = MotionEvent.Obtain(
                        downTime: 0,
                        eventTime: 0,
                        action: MotionEventActions.Up,
                        x: 0,
                        y: 0,
                        metaState: MetaKeyStates.None
                );
                android.TargetView.TouchDelegate.OnTouchEvent(upMotionEvent);
            }
        }
        private void AddTapEventHandler(TapGestureRecognizer tap)
        {
            // Builds a delegate for the private handler, bound to this traverser instance, and
            // attaches it to the recognizer's event through reflection.
            MethodInfo eventHandler = typeof(PageTraverser).GetMethod(TapEventHandlerMethodName, BindingFlags.Instance | BindingFlags.NonPublic);

            EventInfo tapEvent = typeof(TapGestureRecognizer).GetEvent(TapEventName);
            var addEventHandlerDelegateInstance = Delegate.CreateDelegate(tapEvent.EventHandlerType, this, eventHandler);
            tapEvent.AddEventHandler(tap, addEventHandlerDelegateInstance);
        }
    }
}
