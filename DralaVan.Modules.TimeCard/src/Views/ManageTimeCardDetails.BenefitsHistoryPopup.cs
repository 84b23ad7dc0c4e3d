/*
 * Shows and hides a benefits-history popup for a tapped clock entry on the time card page.
 * ShowBenefitsHistoryPopup blocks further taps through the bound view model, loads popup data for
 * the tapped Schedule's clock entry, shows the popup while loading, and restores tapping in its
 * finally block. HideBenefitsHistoryPopup is an event handler that hides the popup.
 */
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Microsoft.Extensions.Logging;
using DralaVan.Core.Handlers;
using DralaVan.Infrastructure;
using DralaVan.Infrastructure.Controls;
using DralaVan.Infrastructure.Controls.Navigation;
using DralaVan.Infrastructure.Controls.Views;
using DralaVan.Infrastructure.Messages;
using DralaVan.Localization.TimeCard;
using DralaVan.Navigation.Navigation;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.BenefitsHistory;
using DralaVan.Shared.Models.TimeSheet;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Modules.TimeCard.ViewModels.IviewModels;
using DralaVan.Shared.Connectivity;
using DralaVan.Navigation;
using System;
using System.Threading.Tasks;

namespace DralaVan.Modules.TimeCard.Views
{
    public partial class ManageTimeCardDetails : ContentPage
    {
        BenefitsHistoryPopup popup;
        private async Task ShowBenefitsHistoryPopup(TappedEventArgs args, string title)
        {
            ((TimeCardWeekViewModel)BindingContext).CanTap = false;
            try
            {
                if (args is null)
                    return;

                var data = (Schedule)args.Parameter;
                if (data?.ClockEntryId == null)
                    return;

                // Any title other than the clock-in resource string, null included, loads the
                // entry as not clock-in.
                var isIn = title == TimeCardResources.ClockIn;
                // The load is started before the popup is made visible, so the popup appears at
                // once and the await completes afterwards.
                var loadPopupTask = popup.LoadPopupData(data.ClockEntryId, isIn);

                popup.IsVisible = true;
                await loadPopupTask;
            }
            finally
            {
                ((TimeCardWeekViewModel)BindingContext).CanTap = true;
            }
        }

        void HideBenefitsHistoryPopup(object sender, EventArgs e)
        {
            // With no popup set, the handler does nothing.
            if (popup is not null)
            {
                popup.IsVisible = false;
            }
        }
    }
}
