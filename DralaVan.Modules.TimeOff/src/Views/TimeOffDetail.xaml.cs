/*
 * Builds a time-off detail page whose day list is built in code rather than XAML. Each request day
 * becomes a header row (day, date, hours), a schedule block with an orange marker and schedule
 * entries, an optional partial-day block and a separator. The constructor installs item templates
 * for the day and comment layouts and passes the delete, cancel and approved controls to
 * BindRequestActions. Styles, colors and converters are looked up in the page's resources first
 * and then in the application's. Display strings come from the translate markup extension.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.TimeOff.Extensions;
using DralaVan.Modules.TimeOff.ViewModels;

namespace DralaVan.Modules.TimeOff.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TimeOffDetail : ContentPage
{
	public TimeOffDetail()
	{
		// This must run first, because slRequestDays, slComments, btnDelete, btnCancel and
		// slApproved are created here and the lines below use them.
		InitializeComponent();
		// A factory-based DataTemplate calls CreateRequestDayItem once per item, so every day gets
		// its own separate view tree.
		BindableLayout.SetItemTemplate(slRequestDays, new DataTemplate(CreateRequestDayItem));
		BindableLayout.SetItemTemplate(slComments, new DataTemplate(new CommentTemplate().LoadDataTemplate));
		BindRequestActions(btnDelete, btnCancel, slApproved);
	}

	/// <summary>
	/// Chains to the parameterless constructor, so all templates are in place before the view model
	/// becomes the BindingContext.
	/// </summary>
	public TimeOffDetail(TimeOffDetailViewModel viewModel) : this()
	{
		BindingContext = viewModel;
	}

	/// <summary>
	/// Inside a bindable layout, each generated item's BindingContext is its day object. Relative
	/// paths such as DayDisplay, Hours, Schedules and IsPartial therefore resolve against that day,
	/// not against the page's view model.
	/// </summary>
	private StackLayout CreateRequestDayItem()
	{
		var dayItem = new StackLayout
		{
			Padding = new Thickness(0),
			AutomationId = "dayItem",
			HorizontalOptions = LayoutOptions.Fill,
			Orientation = StackOrientation.Vertical,
			Spacing = 0,
			VerticalOptions = LayoutOptions.Center
		};

		var dayHeader = new StackLayout
		{
			Margin = new Thickness(24, 8, 24, 16),
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Horizontal,
			VerticalOptions = LayoutOptions.Center
		};

		var lblDayDisplay = new Label
		{
			Margin = new Thickness(0, 0, 5, 0),
			AutomationId = "lblDayDisplay",
			HorizontalOptions = LayoutOptions.Start,
			HorizontalTextAlignment = TextAlignment.Start,
			Style = (Style)FindResource("H4"),
			VerticalTextAlignment = TextAlignment.Center
		};
		AutomationProperties.SetIsInAccessibleTree(lblDayDisplay, true);
		lblDayDisplay.SetBinding(Label.TextProperty, new Binding("DayDisplay"));
		dayHeader.Children.Add(lblDayDisplay);

		var lblDateDisplay = new Label
		{
			AutomationId = "lblDateDisplay",
			HorizontalOptions = LayoutOptions.StartAndExpand,
			HorizontalTextAlignment = TextAlignment.Start,
			Style = (Style)FindResource("H4"),
			VerticalTextAlignment = TextAlignment.Center
		};
		AutomationProperties.SetIsInAccessibleTree(lblDateDisplay, true);
		lblDateDisplay.SetBinding(Label.TextProperty, new Binding("DateDisplay"));
		dayHeader.Children.Add(lblDateDisplay);

		var totalHoursForDay = new Label
		{
			AutomationId = "TotalHoursForDay",
			HorizontalOptions = LayoutOptions.EndAndExpand,
			HorizontalTextAlignment = TextAlignment.End,
			Style = (Style)FindResource("H4"),
			VerticalTextAlignment = TextAlignment.Center
		};
		AutomationProperties.SetIsInAccessibleTree(totalHoursForDay, true);
		// The format drops trailing zeros and keeps at most two decimals: 8 shows as "8", 7.5 as
		// "7.5", 0.125 as "0.13" and 0 as "0".
		totalHoursForDay.SetBinding(Label.TextProperty, new Binding("Hours", stringFormat: "{0:#0.##}"));
		dayHeader.Children.Add(totalHoursForDay);

		var lblTimeOffTotalText = new Label
		{
			AutomationId = "lblTimeOffTotalText",
			HorizontalOptions = LayoutOptions.End,
			HorizontalTextAlignment = TextAlignment.End,
			Style = (Style)FindResource("H4")
		};
		// Set once with SetValue rather than bound, so this label shows the same translated text
		// for every day.
		lblTimeOffTotalText.SetValue(Label.TextProperty, Translate("lblHours"));
		lblTimeOffTotalText.VerticalTextAlignment = TextAlignment.Center;
		dayHeader.Children.Add(lblTimeOffTotalText);
		dayItem.Children.Add(dayHeader);

		// Star widths of 2 and 90 give the marker column 2/92 of the grid's width, about 2%. The
		// marker spans both rows while the header and schedule list stack in the wide column.
		var gridScheduleInfo = new Grid
		{
			Margin = new Thickness(24, 0, 0, 16),
			AutomationId = "gridScheduleInfo",
			RowSpacing = 0,
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(2, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(90, GridUnitType.Star))
			},
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto)
			}
		};

		var scheduleMarker = new StackLayout
		{
			Margin = new Thickness(0),
			Orientation = StackOrientation.Horizontal
		};
		Grid.SetRow(scheduleMarker, 0);
		Grid.SetRowSpan(scheduleMarker, 2);
		Grid.SetColumn(scheduleMarker, 0);

		var frScheduleLabel = new Frame
		{
			Padding = new Thickness(0),
			AutomationId = "frScheduleLabel",
			BackgroundColor = (Color)FindResource("Orange400"),
			HasShadow = false,
			HeightRequest = 48,
			VerticalOptions = LayoutOptions.Start,
			WidthRequest = 3
		};
		frScheduleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasScheduleOnDay"));
		scheduleMarker.Children.Add(frScheduleLabel);
		gridScheduleInfo.Children.Add(scheduleMarker);

		var scheduleHeader = new StackLayout
		{
			VerticalOptions = LayoutOptions.Center
		};
		Grid.SetRow(scheduleHeader, 0);
		Grid.SetColumn(scheduleHeader, 1);

		var lblSchedule = new Label
		{
			AutomationId = "lblSchedules"
		};
		// The source is the page itself, so the path walks through the page's BindingContext
		// instead of the day item's. Through the inverse converter, this label hides whenever the
		// schedule fetch has failed, while lblScheduleLoadingError shows in its place.
		lblSchedule.SetBinding(VisualElement.IsVisibleProperty, new Binding(
			"BindingContext.IsScheduleFetchFailed",
			converter: (IValueConverter)FindResource("InverseBoolConverter"),
			source: this));
		lblSchedule.Style = (Style)FindResource("Body_Regular");
		// This text is the label's starting value. The two DataTriggers below then set its text
		// according to HasScheduleOnDay.
		lblSchedule.SetValue(Label.TextProperty, Translate("ScheduledToWork"));

		var scheduledTrigger = new DataTrigger(typeof(Label))
		{
			Binding = new Binding("HasScheduleOnDay"),
			Value = "true"
		};
		scheduledTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = Translate("ScheduledToWork") });
		lblSchedule.Triggers.Add(scheduledTrigger);

		var noScheduleTrigger = new DataTrigger(typeof(Label))
		{
			Binding = new Binding("HasScheduleOnDay"),
			Value = "false"
		};
		noScheduleTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = Translate("NoScheduleInfo") });
		// The no-schedule branch also reapplies the Body_Regular style alongside its text.
		noScheduleTrigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = FindResource("Body_Regular") });
		lblSchedule.Triggers.Add(noScheduleTrigger);
		scheduleHeader.Children.Add(lblSchedule);

		// Starts hidden; its visibility then follows the page-wide fetch-failed flag.
		var lblScheduleLoadingError = new Label
		{
			AutomationId = "lblScheduleLoadingError",
			IsVisible = false,
			Style = (Style)FindResource("Body_Regular")
		};
		lblScheduleLoadingError.SetValue(Label.TextProperty, Translate("ScheduleLoadingError"));
		lblScheduleLoadingError.SetBinding(VisualElement.IsVisibleProperty, new Binding(
			"BindingContext.IsScheduleFetchFailed",
			source: this));
		scheduleHeader.Children.Add(lblScheduleLoadingError);
		gridScheduleInfo.Children.Add(scheduleHeader);

		var schedulesList = new StackLayout
		{
			Padding = new Thickness(0, 8, 0, 0)
		};
		Grid.SetRow(schedulesList, 1);
		Grid.SetColumn(schedulesList, 1);
		// Each schedule entry is rendered by ScheduleItemTemplate. The list is hidden on days
		// without a schedule, just like the orange marker.
		schedulesList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Schedules"));
		schedulesList.HorizontalOptions = LayoutOptions.FillAndExpand;
		schedulesList.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasScheduleOnDay"));
		BindableLayout.SetItemTemplate(schedulesList, new DataTemplate(new ScheduleTemplates.ScheduleItemTemplate().LoadDataTemplate));
		gridScheduleInfo.Children.Add(schedulesList);
		dayItem.Children.Add(gridScheduleInfo);

		var slIsPartial = new StackLayout
		{
			Margin = new Thickness(24, 0, 0, 16),
			AutomationId = "slIsPartial"
		};
		// The partial-day block appears only for days where IsPartial is true. It pairs a fixed
		// translated caption with the day's TimeOffSpanDisplay.
		slIsPartial.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPartial"));
		slIsPartial.Orientation = StackOrientation.Vertical;

		var lblTimeOffType = new Label
		{
			AutomationId = "lblTimeOffType",
			Style = (Style)FindResource("Body_Regular")
		};
		lblTimeOffType.SetValue(Label.TextProperty, Translate("PartialDay"));
		lblTimeOffType.VerticalOptions = LayoutOptions.Center;
		slIsPartial.Children.Add(lblTimeOffType);

		var lblTimeOffForDay = new Label
		{
			AutomationId = "lblTimeOffForDay",
			Style = (Style)FindResource("Body_Regular")
		};
		lblTimeOffForDay.SetBinding(Label.TextProperty, new Binding("TimeOffSpanDisplay"));
		lblTimeOffForDay.VerticalOptions = LayoutOptions.Center;
		slIsPartial.Children.Add(lblTimeOffForDay);
		dayItem.Children.Add(slIsPartial);

		var separator = new BoxView
		{
			Style = (Style)FindResource("Gray_Separator")
		};
		dayItem.Children.Add(separator);

		return dayItem;
	}

	/// <summary>
	/// Looks in the page's own dictionary first, then in the application's. A key found in neither
	/// place, or a missing Application.Current, yields null.
	/// </summary>
	private object FindResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
		{
			return value;
		}

		// Comparing with == true turns the null result from a missing application into false, so
		// the ternary returns null instead of throwing.
		return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
	}

	private static object Translate(string key)
	{
		// Calls the markup extension directly in code rather than from XAML, passing no service
		// provider. Whatever it returns for the key is used as a plain value at the moment each
		// item is built.
		return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
	}
}
