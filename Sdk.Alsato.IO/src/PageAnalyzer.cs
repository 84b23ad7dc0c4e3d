/*
 * Null-safe entry point that resolves the visible page from a root page through the PageExtensions
 * dispatch.
 */
using System.Runtime.Versioning;
using Microsoft.Maui.Controls;

namespace Sdk.Alsato.IO
{
    [SupportedOSPlatform("android")]
    internal static class PageAnalyzer
    {
        internal static TemplatedPage GetCurrentContentPage(Page page)
        {
            if (page == null)
            {
                return null;
            }
            return page.GetCurrentContentPage();
        }
    }
}
