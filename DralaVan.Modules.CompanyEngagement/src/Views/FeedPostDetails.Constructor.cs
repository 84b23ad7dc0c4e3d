/*
 * Builds the feed post details page by loading its compiled XAML layout, then binding it to a view
 * model obtained from the shared service helper.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using DralaVan.Shared;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Shared.Models.CompanyEngagement;
using Font = Microsoft.Maui.Font;

namespace DralaVan.Modules.CompanyEngagement.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FeedPostDetails : ContentPage
{
    public FeedPostDetails()
    {
        InitializeComponent();
        // This runs after InitializeComponent, so the bindings declared in the XAML already exist
        // and resolve against this view model.
        BindingContext = DralaVan.Shared.Helpers.ResolveServiceHelper.GetService<FeedPostDetailsViewModel>();
    }
}
