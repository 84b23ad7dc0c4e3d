/*
 * Builds the view for one pending change: a two-column grid with the field's friendly name on top,
 * a gray header band with translated old and new value captions, and a white row with the bound
 * old and new values below it. The name and value labels bind by path to FriendlyName, OldValue
 * and NewValue on whatever BindingContext the grid receives.
 */
#nullable disable
using CommunityToolkit.Maui.Core;
using FFImageLoading.Maui;
using DralaVan.Modules.TasksAndNotifications.Enums;
using DralaVan.Modules.TasksAndNotifications.Extensions;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Modules.TasksAndNotifications.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models;
using TranslateResourceExtension = DralaVan.Modules.TasksAndNotifications.Extensions.TranslateResourceExtension;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class Workflow : ContentPage
{
	/// <summary>
	/// Each call builds a new, separate view tree, so every item it is used for gets its own labels
	/// and bindings.
	/// </summary>
	private object LoadDataTemplate()
	{
		// Rows are 30 high for the name, 40 for the captions, and auto for the values, so long
		// values grow the row; the two star columns split the width evenly.
		var gridPendingChanges = new Grid()
		{
			StyleId = "gridPendingChanges",
			Margin = new Thickness(24, 16, 24, 0),
			ColumnSpacing = 0,
			RowSpacing = 0,
			ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Star }
				},
			RowDefinitions =
				{
					new RowDefinition { Height = 30 },
					new RowDefinition { Height = 40 },
					new RowDefinition { Height = GridLength.Auto }
				}
		};

		var fieldName = new Label
		{
			StyleId = "FieldName",
			Style = (Style)Application.Current.Resources["H4"],
			AutomationId = "FieldName"
		};
		fieldName.SetBinding(Label.TextProperty, "FriendlyName");
		gridPendingChanges.AddWithSpan(fieldName, 0, 0, 1, 2);

		// Added before the caption labels so that they draw on top of it, making it the background
		// of the caption band.
		gridPendingChanges.AddWithSpan(new BoxView { BackgroundColor = (Color)Application.Current.Resources["Gray400"] }, 1, 0, 1, 2);

		var lblOldValue = new Label
		{
			StyleId = "lblOldValue",
			Margin = new Thickness(16, 8),
			Style = (Style)Application.Current.Resources["Body_Regular"],
			TextColor = (Color)Application.Current.Resources["fg-on-accent"],
			AutomationId = "lblOldValue"
		};
		// The caption is fetched once from the translation extension and stored as a plain value,
		// unlike the bound labels; the service provider passed is null.
		lblOldValue.SetValue(Label.TextProperty, new TranslateResourceExtension { Text = "OldValue" }.ProvideValue(null));
		gridPendingChanges.Add(lblOldValue, 0, 1);

		var lblNewValue = new Label
		{
			StyleId = "lblNewValue",
			Margin = new Thickness(16, 8),
			Style = (Style)Application.Current.Resources["Body_Regular"],
			TextColor = (Color)Application.Current.Resources["fg-on-accent"],
			AutomationId = "lblNewValue"
		};
		lblNewValue.SetValue(Label.TextProperty, new TranslateResourceExtension { Text = "NewValue" }.ProvideValue(null));
		gridPendingChanges.Add(lblNewValue, 1, 1);

		// Added before the value labels so that it sits behind them as their white background.
		gridPendingChanges.AddWithSpan(new BoxView { BackgroundColor = (Color)Application.Current.Resources["White"] }, 2, 0, 1, 2);

		var oldValueData = new Label
		{
			StyleId = "OldValueData",
			Margin = new Thickness(16, 8),
			Style = (Style)Application.Current.Resources["Body_Regular"],
			AutomationId = "OldValueData"
		};
		// The Grid.Add arguments are column then row, so the old value goes left and the new value
		// right, under their captions.
		oldValueData.SetBinding(Label.TextProperty, "OldValue");
		gridPendingChanges.Add(oldValueData, 0, 2);

		var newValueData = new Label
		{
			StyleId = "NewValueData",
			Margin = new Thickness(16, 8),
			Style = (Style)Application.Current.Resources["Body_Regular"],
			AutomationId = "NewValueData"
		};
		newValueData.SetBinding(Label.TextProperty, "NewValue");
		gridPendingChanges.Add(newValueData, 1, 2);

		return gridPendingChanges;
	}
}
