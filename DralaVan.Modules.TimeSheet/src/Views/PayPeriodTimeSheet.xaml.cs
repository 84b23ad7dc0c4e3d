/*
 * Builds a MAUI page that lists a pay period's time-card days and approvals, with the view model
 * passed to the constructor as its binding context. Each day row is built in code: date, day of
 * week, an exception icon, total hours, a strip marking today and a gray style for future days.
 * Tapping a row sends that row's item to the page view model's DaySelectionCommand. Arriving at
 * the page passes on to the view model's OnNavigatedTo, and styles and colours are looked up in
 * page resources first, then application resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using FFImageLoading.Maui;
using DralaVan.Modules.TimeSheet.Extensions;
using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Modules.TimeSheet.ViewModels;
using DralaVan.Shared.Models.TimeSheet;

namespace DralaVan.Modules.TimeSheet.Views
{
	public partial class PayPeriodTimeSheet : global::Microsoft.Maui.Controls.ContentPage
	{
		private readonly PayPeriodTimeSheetViewModel _viewModel;

		public PayPeriodTimeSheet(PayPeriodTimeSheetViewModel viewModel)
		{
			InitializeComponent();
			// The templates must be set after InitializeComponent, which creates the named lists;
			// this template calls CreateTimeCardDayView to build a new row view for each item.
			lstTimeCardDays.ItemTemplate = new DataTemplate(CreateTimeCardDayView);
			lstApprovals.ItemTemplate = new DataTemplate(new ApprovalRowTemplate().LoadDataTemplate);
			// The same instance is kept in the field so OnNavigatedTo can reach it without casting
			// BindingContext.
			BindingContext = _viewModel = viewModel;
		}

		protected override void OnNavigatedTo(NavigatedToEventArgs args)
		{
			base.OnNavigatedTo(args);
			// The base handler runs first, so the page has finished its own navigation handling
			// before the view model reacts.
			_viewModel.OnNavigatedTo();
		}

		private View CreateTimeCardDayView()
		{
			var tapGesture = new TapGestureRecognizer();
			// Inside a row the BindingContext is the TimeCardDay, so the command is read from the
			// BindingContext of the element named vwPayPeriodTimeSheet; the "." binding passes the
			// whole day item as the command parameter.
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
				new Binding("BindingContext.DaySelectionCommand", source: this.FindByName("vwPayPeriodTimeSheet")));
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

			var todayMarker = new BoxView
			{
				BackgroundColor = Colors.Transparent,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.FillAndExpand,
				WidthRequest = 2d
			};
			// When IsToday matches "true", the 2-unit-wide transparent strip at the row's left
			// edge takes the Blue400 resource as its background.
			var todayTrigger = new DataTrigger(typeof(BoxView))
			{
				Binding = new Binding("IsToday"),
				Value = "true"
			};
			todayTrigger.Setters.Add(new Setter
			{
				Property = VisualElement.BackgroundColorProperty,
				Value = FindStaticResource("Blue400")
			});
			todayMarker.Triggers.Add(todayTrigger);

			var separator = new BoxView
			{
				Style = FindStaticResource("Gray_Separator") as Style
			};

			var dateLabel = new Label
			{
				AutomationId = "Date",
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				Style = FindStaticResource("Body_Regular") as Style,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			dateLabel.SetBinding(Label.TextProperty, nameof(TimeCardDay.DateFormatted));

			var exceptionIcon = new SvgCachedImage
			{
				HeightRequest = 15d,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				WidthRequest = 15d
			};
			exceptionIcon.SetBinding(VisualElement.IsVisibleProperty, nameof(TimeCardDay.HasCriticalExceptions));
			// Only visibility is bound; the image source is fixed for every row.
			exceptionIcon.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("exclamation_red"));

			var dayOfWeekLabel = new Label
			{
				Margin = new Thickness(0d, 5d, 0d, 5d),
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				Style = FindStaticResource("H4") as Style
			};
			// The AutomationId carries the row's date, so with a DateFormatted of D it reads
			// "DayofWeek D", which keeps rows apart in UI automation.
			dayOfWeekLabel.SetBinding(Element.AutomationIdProperty, nameof(TimeCardDay.DateFormatted), stringFormat: "DayofWeek {0}");
			dayOfWeekLabel.SetBinding(Label.TextProperty, nameof(TimeCardDay.DayOfWeekFormatted));

			var totalHoursLabel = new Label
			{
				HorizontalOptions = LayoutOptions.End,
				Style = FindStaticResource("H4") as Style,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			totalHoursLabel.SetBinding(Element.AutomationIdProperty, nameof(TimeCardDay.DateFormatted), stringFormat: "TotalDayHours {0}");
			totalHoursLabel.SetBinding(Label.TextProperty, "DailyTotals.TotalHoursFormatted");
			// Rows whose IsFutureDay matches "true" swap the hours label to the gray body style in
			// place of H4.
			var futureDayTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("IsFutureDay"),
				Value = "true"
			};
			futureDayTrigger.Setters.Add(new Setter
			{
				Property = VisualElement.StyleProperty,
				Value = FindStaticResource("Body_Regular_Gray300")
			});
			totalHoursLabel.Triggers.Add(futureDayTrigger);

			var chevron = new SvgCachedImage
			{
				Margin = new Thickness(0d, 0d, 5d, 2d),
				HeightRequest = 15d,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				WidthRequest = 10d
			};
			chevron.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));

			var dayOfWeekRow = new StackLayout
			{
				Padding = new Thickness(0d),
				HorizontalOptions = LayoutOptions.Start,
				Orientation = StackOrientation.Horizontal,
				Spacing = 8d,
				Children = { exceptionIcon, dayOfWeekLabel }
			};

			var dateColumn = new StackLayout
			{
				Padding = new Thickness(0d),
				HorizontalOptions = LayoutOptions.Start,
				Orientation = StackOrientation.Vertical,
				Spacing = 0d,
				Children = { dateLabel, dayOfWeekRow }
			};

			var hoursColumn = new StackLayout
			{
				Padding = new Thickness(0d, 0d, 10d, 5d),
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Orientation = StackOrientation.Vertical,
				Spacing = 0d,
				Children = { totalHoursLabel }
			};

			var contentRow = new StackLayout
			{
				Padding = new Thickness(15d, 14d, 0d, 14d),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal,
				Spacing = 0d,
				Children = { dateColumn, hoursColumn, chevron }
			};

			var body = new StackLayout
			{
				Padding = new Thickness(0d),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Spacing = 0d,
				Children = { separator, contentRow }
			};

			// The horizontal root puts the today strip beside the body, and the body stacks a
			// separator above the date, hours and chevron row.
			var root = new StackLayout
			{
				Padding = new Thickness(0d),
				BackgroundColor = FindStaticResource("White") as Color,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal,
				Spacing = 0d,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Children = { todayMarker, body }
			};
			// The tap is attached to the root, so a tap anywhere in the row, strip included, runs
			// the command.
			root.GestureRecognizers.Add(tapGesture);

			return root;
		}

		/// <summary>
		/// Returns the resource for the key from the page first, then from the application, or null
		/// if neither has it; callers cast with "as", so a missing key leaves that property with a
		/// null value.
		/// </summary>
		private object FindStaticResource(string key)
		{
			if (Resources.TryGetValue(key, out var value))
				return value;
			// Comparing to true makes a null Application.Current give null instead of throwing.
			return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
		}
	}
}
