/*
 * Builds the header cell of a grouped list in code: a ViewCell holding a gray-backed stack with
 * one label, bound to the group's display name and visibility flag, with color and text style
 * looked up in application resources.
 */
using System.Runtime.CompilerServices;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Views;

namespace DralaVan.Modules.Pay.Views;

public partial class DirectDepositView : ContentPage
{
	private sealed class GroupHeaderTemplate
	{
		internal object LoadDataTemplate()
		{
			var cell = new ViewCell();

			var groupLayout = new StackLayout
			{
				Margin = new Thickness(0),
				Padding = new Thickness(0),
				VerticalOptions = LayoutOptions.EndAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				AutomationId = "slGroupName"
			};
			// Binding the stack's visibility hides the whole header band when the group's flag is
			// false.
			groupLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(CategorizedDirectDeposits.IsGroupDisplayNameVisible));
			groupLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));

			var groupLabel = new Label
			{
				Margin = new Thickness(24, 16, 24, 6),
				VerticalOptions = LayoutOptions.EndAndExpand,
				VerticalTextAlignment = TextAlignment.End
			};
			// The automation id is built from the name, so a group named Savings gets "GroupName
			// Savings".
			groupLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(CategorizedDirectDeposits.GroupDisplayName), stringFormat: "GroupName {0}"));
			groupLabel.SetBinding(Label.TextProperty, nameof(CategorizedDirectDeposits.GroupDisplayName));
			groupLabel.SetValue(VisualElement.StyleProperty, FindResource("H5"));

			groupLayout.Children.Add(groupLabel);
			cell.View = groupLayout;
			return cell;
		}

		private static object FindResource(string key)
		{
			// Returns null when no application exists or the key is absent.
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
			{
				return value;
			}

			return null;
		}
	}
}
