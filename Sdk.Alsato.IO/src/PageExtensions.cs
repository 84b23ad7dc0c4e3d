/*
 * Resolves the page currently on screen by recursing through container pages until a content or
 * templated page is reached. The dispatcher tests page kinds in a fixed order and calls a private
 * overload for each kind. Navigation pages and shells prefer the top modal, then the top of the
 * navigation stack, then the root or current page. A FlyoutPage whose flyout is open yields the
 * flyout itself, and unknown page kinds are logged and give null.
 */
using System.Linq;
using Microsoft.Maui.Controls;
using System.Runtime.Versioning;

namespace Sdk.Alsato.IO
{
    [SupportedOSPlatform("android")]
    internal static class PageExtensions
    {
        internal static TemplatedPage GetCurrentContentPage(this Page page)
        {
            // NavigationPage and TabbedPage also implement IPageContainer<Page>, so their own
            // branches must come before the generic container case, which only follows
            // CurrentPage.
            if (page is NavigationPage navigation)
            {
                return navigation.GetCurrentContentPage();
            }
            else if (page is TabbedPage tabbed)
            {
                return tabbed.GetCurrentContentPage();
            }
            else if (page is FlyoutPage flyout)
            {
                return flyout.GetCurrentContentPage();
            }
            else if (page is ContentPage content)
            {
                return content.GetCurrentContentPage();
            }
            else if (page is TemplatedPage template)
            {
                return template.GetCurrentContentPage();
            }
            else if (page is Shell shell)
            {
                return shell.GetCurrentContentPage();
            }
            else if (page is IPageContainer<Page> container)
            {
                // Generic containers are followed one level down through CurrentPage and resolved
                // recursively.
                return GetCurrentContentPage(container.CurrentPage);
            }
            else
            {
                var type = page.GetType();
                var typeString = type.ToString();
                AlsatoLogger.Error("Current page of type " + typeString + " is unidentified");
                return null;
            }
        }

        /// <summary>
        /// Resolves the top of the modal stack, the top of the navigation stack and the root page
        /// recursively, then lets the ContentPage-only picker choose, modal first. Each candidate
        /// is compared with the NavigationPage itself so the recursion never re-enters the same
        /// page.
        /// </summary>
        private static ContentPage GetCurrentContentPage(this NavigationPage navigation)
        {
            TemplatedPage modalStack = null;
            TemplatedPage mainStack = null;

            var currentModalOrRoot = navigation.Navigation.ModalStack.LastOrDefault();
            var currentMain = navigation.Navigation.NavigationStack.LastOrDefault();

            if (currentModalOrRoot != null && currentModalOrRoot != navigation)
            {
                modalStack = GetCurrentContentPage(currentModalOrRoot);
            }

            if (currentMain != null && currentMain != navigation)
            {
                mainStack = GetCurrentContentPage(currentMain);
            }

            TemplatedPage root = null;
            if (navigation.RootPage != navigation)
            {
                root = GetCurrentContentPage(navigation.RootPage);
            }

            return GetCurrentContentPage(mainStack, modalStack, root);
        }

        /// <summary>
        /// Returns the first of modal, main and root that is a ContentPage. A TemplatedPage of any
        /// other kind is passed over, so a non-content modal on top falls through to the main
        /// stack.
        /// </summary>
        private static ContentPage GetCurrentContentPage(TemplatedPage mainStack, TemplatedPage modalStack, TemplatedPage rootPage)
        {
            if (modalStack != null)
            {
                if (modalStack is ContentPage modal)
                {
                    return modal;
                }
            }

            if (mainStack != null)
            {
                if (mainStack is ContentPage content)
                {
                    return content;
                }
            }

            if (rootPage != null)
            {
                if (rootPage is ContentPage root)
                {
                    return root;
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same order as the TemplatedPage overload but over raw Page values, which is
        /// what Shell passes without resolving them first. A NavigationPage on top is therefore
        /// skipped rather than entered.
        /// </summary>
        private static Page GetCurrentContentPage(Page mainStack, Page modalStack, Page rootPage)
        {
            if (modalStack != null)
            {
                if (modalStack is ContentPage modal)
                {
                    return modal;
                }
            }

            if (mainStack != null)
            {
                if (mainStack is ContentPage content)
                {
                    return content;
                }
            }

            if (rootPage != null)
            {
                if (rootPage is ContentPage root)
                {
                    return root;
                }
            }

            return null;
        }


        /// <summary>
        /// While the flyout is open, the flyout page itself counts as current, returned only if it
        /// is a TemplatedPage. While it is closed, the detail page is resolved recursively.
        /// </summary>
        private static TemplatedPage GetCurrentContentPage(this FlyoutPage flyout)
        {
            if (flyout.IsPresented)
            {
                return flyout.Flyout as TemplatedPage;
            }
            else if (flyout.Detail == null)
            {
                return null;
            }

            return GetCurrentContentPage(flyout.Detail);
        }

        /// <summary>
        /// Descends into the selected tab when it is a NavigationPage or another container.
        /// </summary>
        private static ContentPage GetCurrentContentPage(this TabbedPage tabbed)
        {
            // current page could potentially be NavigationPage if a tab goes to another page
            if (tabbed.CurrentPage == null)
            {
                return null;
            }

            // A tab that resolves to something other than a ContentPage, such as a bare
            // TemplatedPage, gives null.
            return GetCurrentContentPage(tabbed.CurrentPage) as ContentPage;
        }

        private static TemplatedPage GetCurrentContentPage(this Shell shell)
        {
            Page mainStack = null;
            Page modalStack = null;

            // Shell.CurrentPage is the fallback when neither stack top is a ContentPage.
            Page root = shell.CurrentPage;

            if (shell.Navigation != null)
            {
                mainStack = shell.Navigation.NavigationStack.LastOrDefault();
                modalStack = shell.Navigation.ModalStack.LastOrDefault();
            }

            var page = GetCurrentContentPage(mainStack, modalStack, root);
            if (page is ContentPage)
            {
                return page as ContentPage;
            }

            return null;
        }

        // if view is just a page, in other words, a view based app rather than page based app
        private static TemplatedPage GetCurrentContentPage(this TemplatedPage templatedPage)
        {
            return templatedPage;
        }

        // if view is just a page, in other words, a view based app rather than page based app
        private static ContentPage GetCurrentContentPage(this ContentPage contentPage)
        {
            return contentPage;
        }
    }
}
