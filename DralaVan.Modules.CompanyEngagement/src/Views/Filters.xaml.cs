/*
 * Builds the filter page's layout in code: a column of buttons, headers, separators and lists
 * whose visibility, enabled state, commands and items are bound by property name to a
 * FiltersViewModel. The bindings resolve against whatever BindingContext the page inherits, so
 * they only take effect once an object exposing these property names is set.
 */
using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Filters : ContentPage
{
    public Filters()
    {
        InitializeComponent();
        // Runs after InitializeComponent so the code-built layout replaces any content the XAML
        // loaded; swapping the two would let the XAML content overwrite this layout.
        Content = CreateFiltersLayout();
    }

    private View CreateFiltersLayout()
    {
        var backButton = new Button { Text = "Back" };
        backButton.SetBinding(Button.CommandProperty, new Binding(nameof(FiltersViewModel.GoBackCommand)));

        var resetButton = new Button { Text = "Reset" };
        // Reset is enabled only while AnyFilterSelected is true, whatever the command's own
        // CanExecute reports.
        resetButton.SetBinding(IsEnabledProperty, new Binding(nameof(FiltersViewModel.AnyFilterSelected)));
        resetButton.SetBinding(Button.CommandProperty, new Binding(nameof(FiltersViewModel.ResetCommand)));

        var postTypesHeader = new Label { Text = "Post types" };
        // The header and separator share HasPostTypes, so both show or hide together.
        postTypesHeader.SetBinding(IsVisibleProperty, new Binding(nameof(FiltersViewModel.HasPostTypes)));

        var postTypesSeparator = new BoxView { HeightRequest = 1 };
        postTypesSeparator.SetBinding(IsVisibleProperty, new Binding(nameof(FiltersViewModel.HasPostTypes)));

        var creatorHeader = new Label { Text = "Created by" };
        creatorHeader.SetBinding(IsVisibleProperty, new Binding(nameof(FiltersViewModel.ShowOptionByCreator)));

        var creatorOptions = new VerticalStackLayout();
        creatorOptions.SetBinding(IsVisibleProperty, new Binding(nameof(FiltersViewModel.ShowOptionByCreator)));

        var creatorSeparator = new BoxView { HeightRequest = 1 };
        creatorSeparator.SetBinding(IsVisibleProperty, new Binding(nameof(FiltersViewModel.ShowOptionByCreator)));

        var typeSection = new VerticalStackLayout();
        // Binding to "." sets the section's BindingContext to its inherited context, so its
        // children resolve names against the same view model.
        typeSection.SetBinding(BindingContextProperty, new Binding("."));

        var typeHeader = new Label { Text = "Type" };
        typeHeader.SetBinding(IsVisibleProperty, new Binding(nameof(FiltersViewModel.ShowOptionByType)));

        var typeSeparator = new BoxView { HeightRequest = 1 };
        typeSeparator.SetBinding(IsVisibleProperty, new Binding(nameof(FiltersViewModel.ShowOptionByType)));

        var typeOptions = new VerticalStackLayout();
        typeOptions.SetBinding(IsVisibleProperty, new Binding(nameof(FiltersViewModel.ShowOptionByType)));

        var typesList = new CollectionView { ItemTemplate = CreateFilterItemTemplate() };
        // Each entry of Types is rendered through the item template, and the list hides along with
        // the rest of the type section.
        typesList.SetBinding(ItemsView.ItemsSourceProperty, new Binding(nameof(FiltersViewModel.Types)));
        typesList.SetBinding(IsVisibleProperty, new Binding(nameof(FiltersViewModel.ShowOptionByType)));

        typeSection.Children.Add(typeHeader);
        typeSection.Children.Add(typeSeparator);
        typeSection.Children.Add(typeOptions);
        typeSection.Children.Add(typesList);

        var applyButton = new Button { Text = "Apply" };
        applyButton.SetBinding(Button.CommandProperty, new Binding(nameof(FiltersViewModel.ApplyFiltersCommand)));

        // Children stack top to bottom in this order, and hidden elements take no space.
        return new VerticalStackLayout
        {
            Children =
            {
                backButton,
                resetButton,
                postTypesHeader,
                postTypesSeparator,
                creatorHeader,
                creatorOptions,
                creatorSeparator,
                typeSection,
                applyButton
            }
        };
    }
}
