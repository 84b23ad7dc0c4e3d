/*
 * Builds one row of a violation list in code: a grid whose first column stacks two 16-unit icons
 * that swap on the bound IsBlockingViolation flag, and whose second column shows the bound
 * message. Styles and converters come from FindResource, which tries the parentValues elements in
 * order and then the application resources.
 */
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.Views;

public partial class ItemizedExpense : ContentPage
{
	private sealed partial class ViolationRowTemplate
	{
		internal object LoadDataTemplate()
		{
			var rowGrid = new Grid();
			rowGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
			rowGrid.VerticalOptions = LayoutOptions.Start;
			// The enabled state of the whole row follows IsBlockingViolation, so a row holding a
			// non-blocking violation is disabled.
			rowGrid.SetBinding(VisualElement.IsEnabledProperty, new Binding(nameof(WarningViolationMessage.IsBlockingViolation)));
			rowGrid.Padding = new Thickness(3);
			// The Auto column sizes to the icon, and the Star column gives the label all remaining
			// width.
			rowGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			var warningIcon = new SvgCachedImage();
			Grid.SetRow(warningIcon, 0);
			Grid.SetColumn(warningIcon, 0);
			warningIcon.AutomationId = "svgWarning";
			// The inverted binding shows this yellow icon only when the violation is not blocking.
			// The red icon below sits in the same cell and binds without inversion, so exactly one
			// of the two is visible for any row.
			warningIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(WarningViolationMessage.IsBlockingViolation))
			{
				Converter = (IValueConverter)FindResource("InverseBoolConverter")
			});
			warningIcon.WidthRequest = 16;
			warningIcon.HeightRequest = 16;
			warningIcon.VerticalOptions = LayoutOptions.Start;
			warningIcon.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("warning_yellow"));
			warningIcon.Margin = new Thickness(3);
			rowGrid.Children.Add(warningIcon);

			var blockingIcon = new SvgCachedImage();
			Grid.SetRow(blockingIcon, 0);
			Grid.SetColumn(blockingIcon, 0);
			blockingIcon.AutomationId = "svgWarning";
			blockingIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(WarningViolationMessage.IsBlockingViolation)));
			blockingIcon.WidthRequest = 16;
			blockingIcon.HeightRequest = 16;
			blockingIcon.VerticalOptions = LayoutOptions.Start;
			blockingIcon.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("exclamation_red"));
			blockingIcon.Margin = new Thickness(3);
			rowGrid.Children.Add(blockingIcon);

			var messageLabel = new Label();
			Grid.SetRow(messageLabel, 0);
			Grid.SetColumn(messageLabel, 1);
			messageLabel.AutomationId = "lblWarning";
			messageLabel.MaxLines = 10;
			messageLabel.SetBinding(Label.TextProperty, new Binding(nameof(WarningViolationMessage.Message)));
			messageLabel.Style = (Style)FindResource("Body_Regular");
			messageLabel.VerticalOptions = LayoutOptions.FillAndExpand;
			messageLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
			rowGrid.Children.Add(messageLabel);

			return rowGrid;
		}

		/// <summary>
		/// The first element in parentValues whose Resources holds the key wins over later ones and
		/// over the application dictionary. Null is returned when no dictionary has the key.
		/// </summary>
		private object FindResource(string key)
		{
			if (parentValues != null)
			{
				foreach (var parent in parentValues)
				{
					if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
					{
						return value;
					}
				}
			}

			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
			{
				return appValue;
			}

			return null;
		}
	}
}
