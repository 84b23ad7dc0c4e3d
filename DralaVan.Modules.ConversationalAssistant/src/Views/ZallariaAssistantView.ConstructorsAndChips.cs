/*
 * Shows the view model's session suggestions as chips and redraws them whenever that collection
 * changes. Each constructor draws once, then redraws on every CollectionChanged event; the
 * view-model constructor runs the parameterless one first, then binds and subscribes.
 */
using FFImageLoading.Maui;
using DralaVan.Modules.ConversationalAssistant.ViewModels;
using DralaVan.Modules.ConversationalAssistant.Models;
using DralaVan.Shared.Views;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Models;
using DralaVan.Shared.Services;
using Microsoft.Extensions.DependencyInjection;
using System.Linq;

namespace DralaVan.Modules.ConversationalAssistant.Views;

public partial class ZallariaAssistantView : ContentPage
{
	public ZallariaAssistantView()
	{
		InitializeComponent();
        ShowChips(BindingContext as ZallariaAssistantViewModel);
        (BindingContext as ZallariaAssistantViewModel).SessionSuggestions.CollectionChanged += delegate
        {
            ShowChips(BindingContext as ZallariaAssistantViewModel);
        };
    }

    private void ShowChips(ZallariaAssistantViewModel viewModel)
    {
        // The query is deferred, so the CollectionView runs it when it enumerates the items; each
        // suggestion becomes an item holding its description and a checked flag.
        ChipCollectionView.ItemsSource = from engagement in viewModel.SessionSuggestions
                                         select engagement.Description into description
                                         let _ = 0
                                         select new
                                         {
                                             // Looks up the description in the bound view model's
                                             // suggestions and falls back to false when none is
                                             // bound; with "Route" and "Fuel" bound, both items
                                             // come out checked.
                                             IsChecked = ((BindingContext as ZallariaAssistantViewModel)?.SessionSuggestions.Any((SuggestionChip b) => b.Description == description)).GetValueOrDefault(),
                                             Description = description
                                         };
    }
    public ZallariaAssistantView(ZallariaAssistantViewModel viewModel) : this()
    {
        // Must be set before ShowChips, because IsChecked reads BindingContext.
        BindingContext = viewModel;
        ShowChips(viewModel);
        // The handler passes the captured viewModel, not whatever BindingContext holds later.
        viewModel.SessionSuggestions.CollectionChanged += delegate
        {
            ShowChips(viewModel);
        };
    }
}
