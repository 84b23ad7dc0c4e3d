using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Expense.Extensions;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Expense.Views
{
	public partial class MyReceipts : ContentPage
	{
		[MemberNotNull("vwMyReceipt")]
		[MemberNotNull("newReceiptButton")]
		private void InitializeComponent()
		{
			var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
			NameScope.SetNameScope(this, nameScope);
			nameScope.RegisterName("vwMyReceipt", this);
			if (StyleId == null)
				StyleId = "vwMyReceipt";

			var addButton = new Button();
			nameScope.RegisterName("newReceiptButton", addButton);
			if (addButton.StyleId == null)
				addButton.StyleId = "newReceiptButton";

			vwMyReceipt = this;
			newReceiptButton = addButton;

			Shell.SetNavBarIsVisible(this, false);
			Shell.SetTabBarIsVisible(this, true);

			var rootLayout = new StackLayout
			{
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			var header = new PageHeader();
			header.SetBinding(PageHeader.PageTitleProperty, "Title");
			rootLayout.Children.Add(header);

			var myReceiptsLayout = new StackLayout
			{
				AutomationId = "slMyReceipts",
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0
			};
			myReceiptsLayout.SetValue(VisualElement.BackgroundColorProperty, Resource("White"));
			myReceiptsLayout.Triggers.Add(new DataTrigger(typeof(StackLayout))
			{
				Binding = new Binding("IsFromExpense"),
				Value = "true",
				Setters = { new Setter { Property = VisualElement.BackgroundColorProperty, Value = Resource("Gray100") } }
			});
			myReceiptsLayout.Triggers.Add(new DataTrigger(typeof(StackLayout))
			{
				Binding = new Binding("IsFromExpense"),
				Value = "false",
				Setters = { new Setter { Property = VisualElement.BackgroundColorProperty, Value = Resource("White") } }
			});

			var actionLayout = new StackLayout
			{
				Margin = new Thickness(24, 16),
				Spacing = 0
			};

			addButton.AutomationId = "newReceiptButton";
			addButton.HorizontalOptions = LayoutOptions.FillAndExpand;
			addButton.VerticalOptions = LayoutOptions.End;
			addButton.SetValue(VisualElement.StyleProperty, Resource("PrimaryButton"));
			addButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsFromExpense", converter: Resource("InverseBoolConverter") as IValueConverter));
			addButton.SetBinding(Button.CommandProperty, "NewReceiptCommand");
			addButton.SetValue(Button.TextProperty, Translate("AddReceipt"));
			actionLayout.Children.Add(addButton);

			var selectLabel = new Label
			{
				Margin = new Thickness(0)
			};
			selectLabel.SetValue(VisualElement.StyleProperty, Resource("H6"));
			selectLabel.SetValue(Label.TextProperty, Translate("SelectDestinationReceipt"));
			selectLabel.SetBinding(VisualElement.IsVisibleProperty, "IsFromExpense");
			actionLayout.Children.Add(selectLabel);

			myReceiptsLayout.Children.Add(actionLayout);

			var contentLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			var receiptsLayout = new StackLayout
			{
				AutomationId = "slReceipts",
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			receiptsLayout.SetValue(VisualElement.BackgroundColorProperty, Resource("Gray100"));

			var loadingLayout = new StackLayout
			{
				Spacing = 0,
				AutomationId = "slExpenses",
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			loadingLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasReceipts", converter: Resource("InverseBoolConverter") as IValueConverter));
			loadingLayout.SetValue(VisualElement.BackgroundColorProperty, Resource("Gray100"));

			var retryLoadingView = new RetryLoadingView
			{
				AutomationId = "RefreshObj"
			};
			retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("ReceiptsRefreshError"));
			retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingReceipts"));
			retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("ReceiptsNoDataFound"));
			retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, "RefreshObj");
			loadingLayout.Children.Add(retryLoadingView);
			receiptsLayout.Children.Add(loadingLayout);

			var receiptsList = new CollectionView
			{
				AutomationId = "lvReceipts",
				VerticalScrollBarVisibility = ScrollBarVisibility.Never
			};
			receiptsList.SetBinding(ItemsView.ItemsSourceProperty, "Receipts");
			var screenMargin = Resource("CommonScreenMargin");
			if (screenMargin is Thickness margin)
				receiptsList.Margin = margin;
			receiptsList.VerticalOptions = LayoutOptions.FillAndExpand;
			receiptsList.HorizontalOptions = LayoutOptions.FillAndExpand;
			receiptsList.SetBinding(VisualElement.IsVisibleProperty, "HasReceipts");

			var emptyLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			var emptyLabel = new Label();
			emptyLabel.SetValue(Label.TextProperty, Translate("ReceiptsNoDataFound"));
			emptyLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
			emptyLabel.HorizontalOptions = LayoutOptions.Fill;
			emptyLabel.HorizontalTextAlignment = TextAlignment.Center;
			emptyLayout.Children.Add(emptyLabel);
			receiptsList.EmptyView = new ContentView { Content = emptyLayout };

			receiptsList.ItemTemplate = new DataTemplate(LoadReceiptTemplate);

			receiptsLayout.Children.Add(receiptsList);
			contentLayout.Children.Add(receiptsLayout);
			myReceiptsLayout.Children.Add(contentLayout);
			rootLayout.Children.Add(myReceiptsLayout);

			Content = rootLayout;
		}

		private object Resource(string key)
		{
			if (Resources.TryGetValue(key, out var value))
				return value;
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}

		private static object Translate(string key)
		{
			return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
		}
	}
}
