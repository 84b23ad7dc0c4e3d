/*
 * Builds the recognitions page in code: a header over content where a retry view shows while
 * HasRecognitionsData is false, and otherwise a give-recognition button, filter picker and
 * pull-to-refresh list bound to the view model.
 */
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Shared;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Modules.Recognition.Extensions;
using DralaVan.Modules.Recognition.ViewModels;
using static DralaVan.Modules.Recognition.Utilities.FilterPickerItems;
using Font = Microsoft.Maui.Font;

namespace DralaVan.Modules.Recognition.Views
{
	public partial class Recognitions : ContentPage
	{
		RecognitionsViewModel ViewModel { get; set; }

		readonly Color _recognitionLabelColor = Color.FromArgb("#6C7699");

		Recognitions vwRecognitions;
		Button btnGiveRecognition;
		ListView lvRecognitions;

		/// <summary>
		/// The "none of this type" message and the list bind to the same HasNoRecognitionsOfType
		/// flag, the list through InverseBoolConverter, so they show in turn.
		/// </summary>
		private void InitializeComponent()
		{
			vwRecognitions = this;
			StyleId = "vwRecognitions";
			Shell.SetNavBarIsVisible(this, false);
			Shell.SetTabBarIsVisible(this, true);

			var header = new PageHeader();
			header.SetValue(PageHeader.HasBackButtonProperty, "True");
			header.SetValue(PageHeader.PageTitleProperty, Translate("Recognition"));

			var contentLayout = new StackLayout
			{
				Padding = new Thickness(0),
				AutomationId = "slRecognitionsContent",
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			contentLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));

			var retryLayout = new StackLayout
			{
				Padding = new Thickness(0),
				HorizontalOptions = LayoutOptions.Fill,
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			retryLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("Gray100"));
			retryLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasRecognitionsData", converter: (IValueConverter)GetResource("InverseBoolConverter")));

			var retryView = new RetryLoadingView
			{
				AutomationId = "RefreshObj"
			};
			retryView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("RecognitionsRefreshError"));
			retryView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingRecognitions"));
			retryView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("RecognitionsNotAvailableHeader"));
			retryView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("RecognitionsNotAvailableDetail"));
			retryView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
			retryLayout.Children.Add(retryView);
			contentLayout.Children.Add(retryLayout);

			var recognitionsLayout = new StackLayout
			{
				AutomationId = "slRecognitions",
				Orientation = StackOrientation.Vertical,
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			recognitionsLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));
			recognitionsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasRecognitionsData"));

			btnGiveRecognition = new Button
			{
				StyleId = "btnGiveRecognition",
				Margin = new Thickness(24, 20),
				AutomationId = "btnGiveRecognition"
			};
			btnGiveRecognition.SetBinding(Button.CommandProperty, new Binding("GiveRecognitionCommand", BindingMode.OneWay));
			btnGiveRecognition.SetValue(VisualElement.StyleProperty, GetResource("PrimaryButton"));
			btnGiveRecognition.SetValue(Button.TextProperty, Translate("GiveRecognition"));
			recognitionsLayout.Children.Add(btnGiveRecognition);

			var filterLayout = new StackLayout
			{
				Padding = new Thickness(24, 4, 24, 20),
				AutomationId = "slRecognitionsFilter",
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal,
				Spacing = 10
			};

			var viewingLabel = new Label
			{
				AutomationId = "lblViewing",
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			viewingLabel.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular"));
			viewingLabel.SetValue(Label.TextProperty, Translate("Viewing"));
			filterLayout.Children.Add(viewingLabel);

			var filterPicker = new PickerView
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			filterPicker.SetBinding(PickerView.PickerItemsSourceProperty, new Binding("RecognitionFilters"));
			filterPicker.SetBinding(PickerView.SelectedOptionProperty, new Binding("SelectedFilter"));
			filterLayout.Children.Add(filterPicker);
			recognitionsLayout.Children.Add(filterLayout);

			var noRecognitionsLayout = new StackLayout
			{
				Padding = new Thickness(0, 20, 0, 0),
				AutomationId = "slNoRecognitionsOfType",
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			noRecognitionsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasNoRecognitionsOfType"));

			var noRecognitionsLabel = new Label
			{
				AutomationId = "lblNoRecognitionsOfType",
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			noRecognitionsLabel.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular"));
			noRecognitionsLabel.SetBinding(Label.TextProperty, new Binding("NoRecognitionsOfType"));
			noRecognitionsLayout.Children.Add(noRecognitionsLabel);
			recognitionsLayout.Children.Add(noRecognitionsLayout);

			lvRecognitions = new ListView
			{
				StyleId = "lvRecognitions",
				AutomationId = "lvRecognitions",
				HasUnevenRows = true,
				IsPullToRefreshEnabled = true,
				SelectionMode = ListViewSelectionMode.None,
				SeparatorVisibility = SeparatorVisibility.None,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalScrollBarVisibility = ScrollBarVisibility.Never
			};
			lvRecognitions.SetValue(AutomationProperties.IsInAccessibleTreeProperty, (bool?)false);
			lvRecognitions.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));
			lvRecognitions.SetBinding(ListView.IsRefreshingProperty, new Binding("IsRefreshing"));
			lvRecognitions.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasNoRecognitionsOfType", converter: (IValueConverter)GetResource("InverseBoolConverter")));
			lvRecognitions.ItemAppearing += ScrollList;
			lvRecognitions.SetBinding(ListView.ItemsSourceProperty, new Binding("RecognitionsList"));
			lvRecognitions.SetBinding(ListView.RefreshCommandProperty, new Binding("RefreshCommand"));
			lvRecognitions.ItemTemplate = new DataTemplate(LoadDataTemplate);
			recognitionsLayout.Children.Add(lvRecognitions);
			contentLayout.Children.Add(recognitionsLayout);

			var pageLayout = new StackLayout();
			pageLayout.Children.Add(header);
			pageLayout.Children.Add(contentLayout);

			Content = pageLayout;
		}

		static object Translate(string key)
		{
			return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
		}

		static object GetResource(string key)
		{
			// A missing key gives null rather than an exception.
			return Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			if (BindingContext != null)
			{
				ViewModel = BindingContext as RecognitionsViewModel;
			}
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// A null context leaves ViewModel unchanged; a non-null context of another type makes
			// it null through the as cast.
			if (BindingContext != null)
			{
				ViewModel = BindingContext as RecognitionsViewModel;
			}
		}
	}
}
