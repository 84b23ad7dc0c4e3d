/*
 * Finds the page the user is looking at, starting from the application's main page, and walks
 * visual trees so that tappable views get instrumented. As a side effect, GetCurrentContent walks
 * a Shell's flyout content, header and footer before it resolves the page, so every caller
 * re-walks those parts, including the screen-id lookup. Failures are logged and turned into null.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Versioning;

namespace Sdk.Alsato.IO
{
    [SupportedOSPlatform("android")]
    public class AlsatoXamarinInternal
    {
        private const string FlyoutContentViewFieldName = "_flyoutContentView";
        /// <summary>
        /// One traverser is reused for every walk; it keeps no instance state between walks.
        /// </summary>
        private PageTraverser pageTraverser = new PageTraverser();

        internal Microsoft.Maui.Controls.TemplatedPage GetCurrentContent()
        {
            try
            {
                if (Microsoft.Maui.Controls.Application.Current == null)
                {
                    AlsatoLogger.Error("Application.Current == null");
                    return null;
                }

                Microsoft.Maui.Controls.Page mainPage = Microsoft.Maui.Controls.Application.Current.MainPage;
                if (mainPage == null)
                {
                    return null;
                }

                if (mainPage is Microsoft.Maui.Controls.Shell shell)
                {

                    // The flyout content view is read through reflection on a non-public Shell
                    // field, so this depends on that field's name. If the field is absent,
                    // GetField returns null and the exception that follows ends up in the catch
                    // below.
                    FieldInfo mFlyoutContentViewField = typeof(Microsoft.Maui.Controls.Shell).GetField(FlyoutContentViewFieldName, BindingFlags.NonPublic | BindingFlags.Instance);
                    object mFlyoutContentView = mFlyoutContentViewField.GetValue(shell);
                    if (mFlyoutContentView != null && mFlyoutContentView is Microsoft.Maui.Controls.View)
                    {
                        pageTraverser.Traverse((Microsoft.Maui.Controls.View)mFlyoutContentView);
                    }

                    // grab flyout header and footer from shell because it won't be part of the traversal below
                    if (shell.FlyoutFooter is Microsoft.Maui.Controls.View mFlyoutFooter)
                    {
                        pageTraverser.Traverse(mFlyoutFooter);
                    }

                    if (shell.FlyoutHeader is Microsoft.Maui.Controls.View mFlyoutHeader)
                    {
                        pageTraverser.Traverse(mFlyoutHeader);
                    }

                }

                return PageAnalyzer.GetCurrentContentPage(mainPage);
            }
            catch (Exception ex)
            {
                AlsatoLogger.Warn("GetCurrentContent", ex);
                return null;
            }
        }

        internal void PageChanged()
        {
            var currentPage = GetCurrentContent();
            if (currentPage == null)
            {
                return;
            }

            if (currentPage is Microsoft.Maui.Controls.ContentPage contentPage)
            {
                pageTraverser.Traverse(contentPage);
            }
            else
            {
                AlsatoLogger.Info("Current page is not ContentPage, It is not supported. Page ID: " + currentPage.GetType().ToString());
            }
        }

        internal string XamarinGetScreenId()
        {
            var currentPage = GetCurrentContent();
            if (currentPage == null)
            {
                return string.Empty;
            }
            // The page's runtime type name serves as the screen id: a page class MyApp.LoginPage
            // yields "MyApp.LoginPage". When there is no page, the result is an empty string.
            return currentPage.GetType().ToString();
        }
    }
}
