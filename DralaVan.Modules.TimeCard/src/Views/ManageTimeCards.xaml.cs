/*
 * Sets up a MAUI content view by resolving its view model as binding context, assigning its list's
 * item template, and padding it horizontally on non-phone devices.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.TimeCard.Views
{
    public partial class ManageTimeCards : ContentView
    {
        public ManageTimeCards()
        {
            InitializeComponent();
            BindingContext = ResolveServiceHelper.GetService<ManageTimeCardsViewModel>();
            lvManageTimeCards.ItemTemplate = new DataTemplate(LoadTimeCardApprovalItemTemplate);

            // Tablets and desktops get 240 units of left and right margin; phones keep full width.
            if (DeviceInfo.Idiom != DeviceIdiom.Phone)
                Margin = new Thickness(240, 0);
            vwManageTimeCards.BackgroundColor = (Color)Application.Current.Resources["White"];
            ViewModel.ResetLayout();
        }

        /// <summary>
        /// Casts BindingContext on each read, so it yields null if another type is assigned.
        /// </summary>
        ManageTimeCardsViewModel ViewModel => BindingContext as ManageTimeCardsViewModel;

    }


}
