/*
 * Extends the Shell tab bar view with an optional round center button. When the ShellItem is a
 * CustomFooterTabBar with CenterViewVisible set, the standard view is wrapped in a full-size
 * FrameLayout and a button is layered over its bottom center. The button's text, color, image and
 * tap command come from the shell item's properties. Other shell items get the base view
 * unchanged.
 */
#nullable enable
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager2.Widget;
using AView = Android.Views.View;
using AColor = Android.Graphics.Color;
using Android.Gms.Common.Images;
using AndroidX.Activity;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using AndroidX.Core.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomNavigation;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Handlers.Items;
using Microsoft.Maui.Controls.HotReload;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Platform;
using DralaVan.Shared.Controls;
using AndroidX.Navigation;
using AndroidX.Navigation.Fragment;
using Google.Android.Material.FloatingActionButton;
using Microsoft.Maui.Controls.Platform.Compatibility;


namespace DralaVan.MAUI.Platforms.Android.Renderers;

public class CustomFooterTabBarRenderer : ShellItemRenderer
{
    public CustomFooterTabBarRenderer(IShellContext context) : base(context)
    {
    }

    public override AView? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
    {
        var view = base.OnCreateView(inflater, container, savedInstanceState);

        // Checked only when the view is created, so later changes to CenterViewVisible do not add
        // or remove the button.
        if (Context != null && ShellItem is CustomFooterTabBar shellItem && shellItem.CenterViewVisible)
        {
            var containerLayout = new FrameLayout(Context) 
            { 
                LayoutParameters = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.MatchParent, FrameLayout.LayoutParams.MatchParent)
            };

            containerLayout.AddView(view);

            // The initializer overrides the WrapContent sizes: the button is a fixed 200 by 200
            // raw pixels, lifted 40 pixels from the bottom, so its size on screen varies with
            // density.
            var layoutParams = new FrameLayout.LayoutParams(
                FrameLayout.LayoutParams.WrapContent, 
                FrameLayout.LayoutParams.WrapContent, 
                GravityFlags.CenterHorizontal | GravityFlags.Bottom) 
            {
                BottomMargin = 40,
                Width = 200, 
                Height = 200
            };

            var middleView = new global::Android.Widget.Button(Context)
            {
                LayoutParameters = layoutParams
            };

            // A null command makes the tap do nothing.
            middleView.Click += (_, __) => 
            {
                shellItem.CenterViewCommand?.Execute(null);
            };

            middleView.SetText(shellItem.CenterViewText, TextView.BufferType.Normal);
            middleView.SetPadding(0, 0, 0, 0);

            if (shellItem.CenterViewBackgroundColor != null)
            {
                var shape = new GradientDrawable();
                shape.SetShape(ShapeType.Rectangle);
                // A radius of 100 on a 200-pixel square rounds the rectangle into a circle.
                shape.SetCornerRadius(100);
                shape.SetColor(shellItem.CenterViewBackgroundColor.ToPlatform(Colors.Transparent));
                middleView.SetBackground(shape);
            }

            if (shellItem.CenterViewImageSource is ImageSource imageSource)
            {
                // Loads asynchronously through the main page's MauiContext. When it completes, the
                // image replaces the colored shape as the background, and a null result clears the
                // background.
                imageSource.LoadImage(Microsoft.Maui.Controls.Application.Current.MainPage.Handler.MauiContext, result => 
                {
                    middleView.SetBackground(result?.Value);
                    middleView.SetMinimumHeight(0);
                    middleView.SetMinimumWidth(0);
                });
            }

            // Added after the tab view, so the FrameLayout draws the button on top of it.
            containerLayout.AddView(middleView);

            return containerLayout;
        }

        return view;
    }
}
