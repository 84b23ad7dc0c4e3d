/*
 * Builds the time card details page: resolves and binds its view model, fills the exception and
 * punch lists from the current time card, marks each exception approved, then uppercases titles
 * and runs Setup. Failures there are logged, reported and shown to the user, while a loading
 * indicator covers the whole work.
 */
using System.ComponentModel.DataAnnotations;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Modules.TimeCard.ViewModels.Interfaces;
using DralaVan.Modules.TimeCard.Views.Dialogs;
using DralaVan.Shared;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.PayStatementConsolidated;
using DralaVan.Shared.Models.Performance;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeCard.Enums;
using DralaVan.Shared.Services.Interfaces;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using DralaVan.Shared.Attributes;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models.TimeCard.Messages;
using System.Diagnostics;

namespace DralaVan.Modules.TimeCard.Views
{
    public partial class ManageTimeCardDetails : ContentPage
    {
        public ManageTimeCardDetails()
        {
            InitializeComponent();
            // Resolved before binding, since the lines below read their lists from it.
            ViewModel = IoCContainer.Resolve<ManageTimeCardDetailsViewModel>();
            BindingContext = ViewModel;
            CrossHelper.ShowLoading();
            try
            {
                try
                {
                    ViewModel.Exceptions.ItemsSource = ViewModel.CurrentTimeCard.Exceptions;
                    ViewModel.Punches.ItemsSource = ViewModel.CurrentTimeCard.Punches;

                    // Cast throws if an item is not a TimeCardExceptionOccurrence; the catch below
                    // then reports it instead of the page failing to open.
                    ViewModel.ApprovedExceptions = new List<CheckBoxItem<TimeCardExceptionOccurrence>>(ViewModel.Exceptions.ItemsSource
                            .Cast<TimeCardExceptionOccurrence>()
                            .Select(b => (CheckBoxItem<TimeCardExceptionOccurrence>)(b, true))
                        );

                    MakeTitlesUppercase();

                    Setup();
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);

                    ViewModel.AxHelper.SendException(ex);

                    ViewModel.UiMessageService.ShowUiErrorMessage("Unable to display selected Time Card. Reason: " + ex.Message);
                }
            }
            finally
            {
                // The outer finally hides the loader even when the error handling itself throws.
                CrossHelper.HideLoader();
            }
        }
    }
}
