/*
 * Builds the day-cell template for a Telerik scheduler calendar, where each cell stacks a
 * day-number label over a small event dot. Data triggers on the cell's IsSelected and IsToday
 * values switch the label's color and weight. The selected color and the dot color are bound to
 * this control, so changing those properties restyles every cell. Pan and tap gestures on each
 * cell go to handlers on this control.
 */
using Telerik.Maui.Controls.Scheduler;

namespace DralaVan.Modules.Schedule.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ScheduleCalendar : ContentView
{
	public ScheduleCalendar()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The factory runs once for each realized cell, so every cell gets its own layout, gestures
	/// and triggers, while the event handlers are shared methods of this control.
	/// </summary>
	private DataTemplate CreateDayTemplate()
	{
		return new DataTemplate(() =>
		{
			var dayLayout = new StackLayout
			{
				HeightRequest = 35,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Spacing = 6
			};

			var panGesture = new PanGestureRecognizer();
			panGesture.PanUpdated += OnPanUpdated;
			dayLayout.GestureRecognizers.Add(panGesture);

			var tapGesture = new TapGestureRecognizer();
			tapGesture.Tapped += OnSelectDayTap;
			// Binding to "." passes the cell's whole binding context as the tap parameter rather
			// than a single property.
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
			dayLayout.GestureRecognizers.Add(tapGesture);

			var dayLabel = new Label
			{
				FontSize = 16,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			dayLabel.SetBinding(Label.TextProperty, "Day.Date.Day");

			// The selected and not-selected triggers set the same two properties, so toggling
			// IsSelected flips both color and weight.
			var selectedTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("IsSelected"),
				Value = "True"
			};
			selectedTrigger.Setters.Add(new Setter
			{
				Property = Label.TextColorProperty,
				Value = new Binding("SelectedColor", source: this)
			});
			selectedTrigger.Setters.Add(new Setter
			{
				Property = Label.FontAttributesProperty,
				Value = FontAttributes.Bold
			});
			dayLabel.Triggers.Add(selectedTrigger);

			var notSelectedTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("IsSelected"),
				Value = "False"
			};
			notSelectedTrigger.Setters.Add(new Setter
			{
				Property = Label.TextColorProperty,
				Value = Color.FromArgb("#303133")
			});
			notSelectedTrigger.Setters.Add(new Setter
			{
				Property = Label.FontAttributesProperty,
				Value = FontAttributes.None
			});
			dayLabel.Triggers.Add(notSelectedTrigger);

			var todayTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("IsToday"),
				Value = "True"
			};
			todayTrigger.Setters.Add(new Setter
			{
				Property = Label.FontAttributesProperty,
				Value = FontAttributes.Bold
			});
			dayLabel.Triggers.Add(todayTrigger);

			dayLayout.Children.Add(dayLabel);

			var eventMarker = new AppointmentView
			{
				HeightRequest = 5,
				WidthRequest = 5
			};
			// A radius of 5 on a 5 by 5 view rounds it into a dot.
			eventMarker.SetValue(AppointmentView.CornerRadiusProperty, 5d);
			// The dot shows only for days whose data reports HasEvent.
			eventMarker.SetBinding(VisualElement.IsVisibleProperty, "HasEvent");
			eventMarker.SetBinding(AppointmentView.BackgroundColorProperty, new Binding("AppointmentColor", source: this));

			dayLayout.Children.Add(eventMarker);

			return dayLayout;
		});
	}
}
