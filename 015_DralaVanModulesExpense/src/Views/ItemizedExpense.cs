using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.Views;

public partial class ItemizedExpense : ContentPage
{
	private sealed partial class cg
	{
		internal object LoadDataTemplate()
		{
			var parentgrid0 = new Grid();
			parentgrid0.HorizontalOptions = LayoutOptions.FillAndExpand;
			parentgrid0.VerticalOptions = LayoutOptions.Start;
			// Only blocking rows stay enabled; advisory rows render disabled.
			parentgrid0.SetBinding(VisualElement.IsEnabledProperty, new Binding(nameof(WarningViolationMessage.IsBlockingViolation)));
			parentgrid0.Padding = new Thickness(3);
			parentgrid0.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			// The icon column sizes to its 16-unit image, and the star column gives the label the
			// remaining width.
			parentgrid0.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			parentgrid0.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			var buildertarget0 = new SvgCachedImage();
			Grid.SetRow(buildertarget0, 0);
			Grid.SetColumn(buildertarget0, 0);
			buildertarget0.AutomationId = "svgWarning";
			buildertarget0.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(WarningViolationMessage.IsBlockingViolation))
			{
				Converter = (IValueConverter)FindResource("InverseBoolConverter")
			});
			buildertarget0.WidthRequest = 16;
			buildertarget0.HeightRequest = 16;
			buildertarget0.VerticalOptions = LayoutOptions.Start;
			buildertarget0.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("warning_yellow"));
			buildertarget0.Margin = new Thickness(3);
			parentgrid0.Children.Add(buildertarget0);

			// Both icons share cell 0,0 and bind to the same flag, one through
			// InverseBoolConverter, so exactly one of them shows per row.
			var buildertarget1 = new SvgCachedImage();
			Grid.SetRow(buildertarget1, 0);
			Grid.SetColumn(buildertarget1, 0);
			buildertarget1.AutomationId = "svgWarning";
			buildertarget1.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(WarningViolationMessage.IsBlockingViolation)));
			buildertarget1.WidthRequest = 16;
			buildertarget1.HeightRequest = 16;
			buildertarget1.VerticalOptions = LayoutOptions.Start;
			buildertarget1.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("exclamation_red"));
			buildertarget1.Margin = new Thickness(3);
			parentgrid0.Children.Add(buildertarget1);

			var buildertarget2 = new Label();
			Grid.SetRow(buildertarget2, 0);
			Grid.SetColumn(buildertarget2, 1);
			buildertarget2.AutomationId = "lblWarning";
			// Long messages wrap to at most 10 lines.
			buildertarget2.MaxLines = 10;
			buildertarget2.SetBinding(Label.TextProperty, new Binding(nameof(WarningViolationMessage.Message)));
			buildertarget2.Style = (Style)FindResource("Body_Regular");
			buildertarget2.VerticalOptions = LayoutOptions.FillAndExpand;
			buildertarget2.HorizontalOptions = LayoutOptions.FillAndExpand;
			parentgrid0.Children.Add(buildertarget2);

			return parentgrid0;
		}

		/// <summary>
		/// Searches the parentValues entries in order, where the first VisualElement holding the
		/// key wins, then falls back to application resources.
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

			// Returns null when no scope defines the key, so the casts at the call sites yield
			// null.
			return null;
		}
	}
}
