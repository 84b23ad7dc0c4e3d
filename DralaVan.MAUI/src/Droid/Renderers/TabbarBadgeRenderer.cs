/*
 * Shell renderer whose bottom navigation tracker adds a numeric badge to the tab titled with the
 * "Engage" resource text, and pops to the root page when a tab is reselected. SetAppearance
 * subscribes the reselect handler once per tracker. It then posts the badge lookup to the view's
 * message queue, so the lookup runs after pending UI work. When the tab is found, the badge is
 * created hidden and the tracker subscribes to EngageBadgeCounterHelper.CountChanged. Dispose
 * removes that subscription from the static event.
 */
using Android.Widget;
using Google.Android.Material.Badge;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Navigation;
using Microsoft.Maui.Controls.Handlers.Compatibility;
using Microsoft.Maui.Controls.Platform.Compatibility;
using Microsoft.Maui.Platform;

using DralaVan.Shared.Helpers;

using MauColors = Microsoft.Maui.Graphics.Colors;

namespace DralaVan.Droid.Renderers
{
    public class TabbarBadgeRenderer : ShellRenderer
    {
        protected override IShellBottomNavViewAppearanceTracker CreateBottomNavViewAppearanceTracker(ShellItem shellItem)
        {
            return new BadgeShellBottomNavAppearanceTracker(this, shellItem);
        }
    }

    internal class BadgeShellBottomNavAppearanceTracker : ShellBottomNavViewAppearanceTracker
    {
        /// <summary>
        /// Stays null until the Engage tab is found, which also stops the lookup from running
        /// again.
        /// </summary>
        private BadgeDrawable badgeDrawable;

        // Track if the ItemReselected event has been subscribed
        private bool HasEvent;
        public BadgeShellBottomNavAppearanceTracker(IShellContext shellContext, ShellItem shellItem) : base(shellContext, shellItem)
        {
        }

        public override void
            SetAppearance(BottomNavigationView bottomView, IShellAppearanceElement appearance)
        {
            base.SetAppearance(bottomView, appearance);

            // SetAppearance can run repeatedly, and this flag keeps the reselect handler from
            // being added more than once.
            if (!HasEvent)
            {
                bottomView.ItemReselected += ItemReselected;
                HasEvent = true;
            }

            bottomView.Post(() =>
            {
                if (badgeDrawable == null)
                {
                    var menuItems = bottomView?.Menu;

                    // The size check covers menus with no items, where the loop is skipped
                    // entirely.
                    if (bottomView?.Menu?.Size() > 0) //Developers can have all menubars hidden
                    {
                        for (int i = 0; i < menuItems.Size(); i++)
                        {
                            var item = menuItems.GetItem(i);

                            // The tab is matched by its displayed title against the resource text,
                            // not by item id.
                            if (item.TitleFormatted.ToString() == ResourceHelper.GetText("Engage"))
                            {
                                badgeDrawable = bottomView.GetOrCreateBadge(item.ItemId);
                                badgeDrawable.SetVisible(false);
                                // Subscribing to a static event keeps this tracker referenced
                                // until Dispose unsubscribes.
                                EngageBadgeCounterHelper.CountChanged += OnCountChanged;
                            }
                        }
                    }
                }
            });
        }

        void ItemReselected(object sender, EventArgs e)
        {
            try
            {
                //Prevents crash on Android where a BottomNavView item is reselected, and pages are empty
                var navigation = Shell.Current.Navigation;
                var pages = navigation.NavigationStack;

                // Removes pages from the top down to index 1, keeping the root; for example, with
                // three pages root, A and B, it removes B and then A.
                for (int i = pages.Count - 1; i >= 1; i--)
                {
                    navigation.RemovePage(pages[i]);
                }
            }
            catch (Exception ex)
            {
                // Errors are printed and swallowed, so a failed pop leaves the stack as it was at
                // that point.
                System.Console.WriteLine(ex.Message ?? "");
            }
        }

        void OnCountChanged(object sender,
            int newCount)
        {
            if (badgeDrawable != null)
            {
                // A zero or negative count hides the badge, while a positive count such as 3 shows
                // "3".
                if (newCount <= 0)
                {
                    badgeDrawable.SetVisible(false);
                }
                else
                {
                    badgeDrawable.Number = newCount;
                    badgeDrawable.BackgroundColor = MauColors.Red.ToPlatform();
                    badgeDrawable.BadgeTextColor = MauColors.White.ToPlatform();
                    badgeDrawable.SetVisible(true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Removing a handler that was never added has no effect, so this is fine even when no
            // Engage tab was found.
            EngageBadgeCounterHelper.CountChanged -= OnCountChanged;
        }
    }
}
