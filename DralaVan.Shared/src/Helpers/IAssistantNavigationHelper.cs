/*
 * Declares navigation from an assistant string, given the alert, SSO and browser services to use.
 */
using Microsoft.Maui.ApplicationModel;
using DralaVan.Shared.Helpers;

namespace DralaVan.Shared.Helpers
{
    public interface IAssistantNavigationHelper
    {
        void Navigate(string e, IAlertsHelper alertsHelper, ISSOHelper sSOHelper, IBrowser browser);
    }
}
