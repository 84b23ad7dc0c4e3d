/*
 * Builds in code the view for one pending profile change: a header bound to FriendlyName above a
 * two-row grid whose top band holds translated "old"/"new" captions and whose bottom row shows the
 * bound OldValue and NewValue side by side. It returns the root as object, the form a DataTemplate
 * load function takes.
 */
using DralaVan.Shared.Extensions;

namespace DralaVan.Modules.MyProfile.Views;

public partial class PendingChanges : ContentPage
{
	/// <summary>
	/// Each call builds a new set of controls. The bindings set no Source, so they resolve against
	/// the BindingContext the returned view is given.
	/// </summary>
	private static object LoadDataTemplate()
	{
	    var sectionHeader = new Label { Style = Application.Current.Resources["H4"] as Style, Margin = new Thickness(16, 0, 0, 0), AutomationId = "Name" };
	    sectionHeader.SetBinding(Label.TextProperty, new Binding("FriendlyName"));

	    // Row 0 holds the caption band and row 1 the values, and both rows size to their content.
	    var mainLayout = new Grid { Margin = new Thickness(16, 0, 16, 0), AutomationId = "ValuesGrid", RowSpacing = 0 };
	    mainLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
	    mainLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

	    // A direct (Color) cast fails at runtime if the resource is not a Color, whereas "as
	    // Style" just yields null.
	    var detailsGrid = new Grid { Margin = new Thickness(0), Padding = new Thickness(16, 8, 16, 8), BackgroundColor =
	        (Color)Application.Current.Resources["Gray400"], ColumnSpacing = 0, RowSpacing = 0 };
	    Grid.SetRow(detailsGrid, 0);
	    // Both inner grids use two equal star columns and a horizontal padding of 16. This keeps
	    // each caption aligned over its value.
	    detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
	    detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
	    // The captions are fixed translated text, identical for every item, and are not bound.
	    var oldValue = new Label { Text = "OldValue".Translate(), Style =
	        Application.Current.Resources["H4"] as Style, TextColor = (Color)Application.Current.Resources["fg-on-accent"], VerticalOptions = LayoutOptions.EndAndExpand };
	    Grid.SetColumn(oldValue, 0);
	    detailsGrid.Children.Add(oldValue);
	    var newValue = new Label { Text = "NewValue".Translate(), Style = 
	        Application.Current.Resources["H4"] as Style,TextColor = (Color)Application.Current.Resources["fg-on-accent"], VerticalOptions = LayoutOptions.EndAndExpand };
	    Grid.SetColumn(newValue, 1);
	    detailsGrid.Children.Add(newValue);
	    mainLayout.Children.Add(detailsGrid);

	    var changesGrid = new Grid { Margin = new Thickness(0), Padding = new Thickness(16),
	        BackgroundColor = (Color)Application.Current.Resources["White"], ColumnSpacing = 0, RowSpacing = 0 };
	    Grid.SetRow(changesGrid, 1);
	    changesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
	    changesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
	    var oldContent = new Label();
	    Grid.SetColumn(oldContent, 0);
	    oldContent.SetBinding(Label.TextProperty, new Binding("OldValue"));
	    changesGrid.Children.Add(oldContent);
	    var newContent = new Label();
	    Grid.SetColumn(newContent, 1);
	    newContent.SetBinding(Label.TextProperty, new Binding("NewValue"));
	    changesGrid.Children.Add(newContent);
	    mainLayout.Children.Add(changesGrid);
	    
	    // The header sits above the grid.
	    var mainView = new StackLayout { Margin = new Thickness(0), HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
	    mainView.Children.Add(sectionHeader);
	    mainView.Children.Add(mainLayout);
	    
	    return mainView;
	}
	
}
