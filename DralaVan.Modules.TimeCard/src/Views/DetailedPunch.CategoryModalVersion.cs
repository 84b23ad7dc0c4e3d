/*
 * Opens a category modal when a category icon is tapped. It collects the view model's selected
 * categories that share the tapped item's category name, passes them to a modal view held in the
 * page resources, subscribes to that modal's property changes, and shows it through the main
 * timecard page.
 */
using System;
using System.Linq;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Timecard.Dependencies;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Api.Dependencies;
using System.Collections.ObjectModel;

namespace DralaVan.Modules.TimeCard.Views;

public partial class DetailedPunch : ContentPage
{
    void IconOnTapped(object sender, EventArgs e)
    {
        // Nothing happens unless the resource exists and is a CategoryModalView.
        if (Resources.TryGetValue("CategoryModalView", out var resource) && resource is CategoryModalView modalView)
        {
            LaborCategoryItemsForEmployee? origin = (sender as Image)?.BindingContext as LaborCategoryItemsForEmployee;
            // The names are compared as nullable strings, so items whose category name is null
            // match an origin that has no name.
            ObservableCollection<LaborCategoryItemsForEmployee> categories = new ObservableCollection<LaborCategoryItemsForEmployee>(((DetailedPunchViewModel)BindingContext).SelectedCategoryList.Where(c => (c.Category?.Name) == (origin?.Category?.Name)));
            
            modalView.Title = categories[0].Category?.Name;

            modalView.SelectedCategories = categories;
            modalView.PropertyChanged += CategoryModalViewOnPropertyChanged;

            // The modal only appears when the main page is a TimecardPage.
            if (UIHelper.GetMainPage() is TimecardPage tcp)
            {
                tcp?.ShowModal(modalView);
            }
        }
    }

    public DetailedPunch()
    {
        InitializeComponent();
    }
}
