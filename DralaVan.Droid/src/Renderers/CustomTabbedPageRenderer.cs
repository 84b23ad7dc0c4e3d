/*
 * Extends the badge plugin's tabbed page renderer on Android to draw a border strip above the
 * bottom navigation bar and to react when the selected tab is tapped again. OnElementChanged keeps
 * the page for the reselection handler, finds the bottom bar by its position in the view tree and
 * inserts an inflated border above it. Reselecting the Engage tab broadcasts a scroll-to-top
 * message, and any other tab pops back to its root page.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Graphics;
using Plugin.Badge.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Color = Android.Graphics.Color;
using Android.Views;
using DralaVan.Shared.Helpers;
using Google.Android.Material.BottomNavigation;
using System.Drawing;
using Android.Widget;
using Google.Android.Material.Navigation;
using Android.Runtime;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Droid.Renderers
{
    public class CustomTabbedPageRenderer : BadgedTabbedPageRenderer
    {
        private TabbedPage tabbed;

        public CustomTabbedPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TabbedPage> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                tabbed = e.NewElement;
            }
            else { tabbed = e.OldElement; }


            // Expects the first child to be the page's layout with the bottom bar as its second
            // child; if the tree has another shape, no border or handler is added.
            var viewGroup = this.GetChildAt(0) as ViewGroup;

            if (viewGroup == null)
            {
                return;
            }

            var bottomNavigationView = viewGroup.GetChildAt(1) as BottomNavigationView;

            if (bottomNavigationView == null)
            {
                return;
            }

            var TabBorder = LayoutInflater.From(base.Context).Inflate(Resource.Layout.tab_border, null);
            ((NavigationBarView)bottomNavigationView).ItemReselected += BottomNavigationView_ItemReSelected;
            
            // The border spans the full width, is 15 pixels high, and is inserted at child index
            // 2, placed above the bar by the bar's id.
            Android.Widget.RelativeLayout.LayoutParams layoutParams = new Android.Widget.RelativeLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, 15);
            layoutParams.AddRule(LayoutRules.Above, bottomNavigationView.Id);
            viewGroup.AddView(TabBorder, 2, layoutParams);

          
        }

        private void BottomNavigationView_ItemReSelected(object sender, NavigationBarView.ItemReselectedEventArgs e)
        {
            if (e?.Item?.TitleFormatted?.ToString() == "Engage")
            {
                MessagingCenter.Send<string>("EngageTabReselection", "ScrollToTop");
            }
            else
                tabbed?.CurrentPage?.Navigation?.PopToRootAsync();
        }
    }
}
