/*
 * Builds a shift-cover request page in code: a header with a back command, a summary of the user's
 * shift, a collapsible list of selected coworkers, a note editor and a send button, all bound to
 * the view model passed in. Navigation to the page is forwarded to that view model.
 */
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Schedule.Controls;
using DralaVan.Modules.Schedule.Extensions;

namespace DralaVan.Modules.Schedule.Views;

public partial class ShiftCoverSendRequestView : ContentPage
{
	/// <summary>
	/// Builds the shift cover request page in code; all bindings resolve against the view model
	/// handed in.
	/// </summary>
	public ShiftCoverSendRequestView(DralaVan.Modules.Schedule.ViewModels.ShiftCoverSendRequestViewModel vm)
	{
		Shell.SetTabBarIsVisible(this, true);
		Shell.SetNavBarIsVisible(this, false);
		// Bindings created here resolve only once BindingContext is assigned on the next line.
		InitializeComponent();
		BindingContext = vm;
	}

	protected override void OnNavigatedTo(NavigatedToEventArgs args)
	{
		// The cast throws if BindingContext has been replaced by another type.
		base.OnNavigatedTo(args);
		((DralaVan.Modules.Schedule.ViewModels.ShiftCoverSendRequestViewModel)BindingContext).OnNavigatedTo();
	}

	/// <summary>
	/// Throws if the key is missing or holds another type.
	/// </summary>
	private static T FindResource<T>(string key) => (T)Application.Current.Resources[key];

	private static string Translate(string key) =>
		(string)((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);

	/// <summary>
	/// Every FindResource call here throws on a missing application resource key, so page
	/// construction fails.
	/// </summary>
	private void InitializeComponent()
	{
		var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
		NameScope.SetNameScope(this, nameScope);
		nameScope.RegisterName("vwShiftSendCover", this);
		if (StyleId == null)
		{
			StyleId = "vwShiftSendCover";
		}
		vwShiftSendCover = this;

		var pageLayout = new StackLayout { Spacing = 0d };

		var header = new ScheduleHeader { PageTitle = Translate("CoverShift") };
		header.SetValue(ScheduleHeader.HasLeftIconProperty, true);
		header.SetValue(ScheduleHeader.LeftIconSourceProperty, ImageSource.FromFile("chevron_left"));
		header.SetBinding(ScheduleHeader.LeftIconTappedProperty, "GoBackCommand");
		pageLayout.Children.Add(header);

		var contentScroll = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand };
		var contentLayout = new StackLayout { Spacing = 0d };

		// Shift summary
		var myShiftLayout = new StackLayout
		{
			AutomationId = "slMyShift",
			Spacing = 0d,
			Margin = new Thickness(0d, 0d, 0d, -6d)
		};

		var shiftGrid = new Grid { Padding = new Thickness(16d) };
		shiftGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		shiftGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
		shiftGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

		var dateLayout = new StackLayout
		{
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			Spacing = 0d,
			Padding = new Thickness(16d, 0d, 8d, 0d)
		};
		Grid.SetColumn(dateLayout, 0);
		Grid.SetRow(dateLayout, 0);

		var dayNameLabel = new Label
		{
			TextTransform = TextTransform.Uppercase,
			HorizontalTextAlignment = TextAlignment.Center
		};
		dayNameLabel.SetBinding(Label.TextProperty, "MyShift.ShiftDayName");
		dayNameLabel.Style = FindResource<Style>("Body_Regular");
		dayNameLabel.TextColor = FindResource<Color>("Gray400");
		dayNameLabel.AutomationId = "lblShiftDayName";
		dateLayout.Children.Add(dayNameLabel);

		var dateLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
		dateLabel.SetBinding(Label.TextProperty, "MyShift.ShiftDate");
		dateLabel.Style = FindResource<Style>("H2");
		dateLabel.AutomationId = "lblShiftDate";
		dateLayout.Children.Add(dateLabel);
		shiftGrid.Children.Add(dateLayout);

		var shiftDetailsLayout = new StackLayout();
		Grid.SetColumn(shiftDetailsLayout, 1);
		Grid.SetRow(shiftDetailsLayout, 0);

		var shiftDetailsGrid = new Grid();
		shiftDetailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
		shiftDetailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4d) });
		shiftDetailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
		shiftDetailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

		var shiftColorBox = new BoxView { AutomationId = "bvShiftColor" };
		shiftColorBox.SetBinding(BoxView.ColorProperty, "MyShift.ShiftColor");
		Grid.SetColumn(shiftColorBox, 0);
		Grid.SetRow(shiftColorBox, 0);
		shiftDetailsGrid.Children.Add(shiftColorBox);

		var shiftInfoLayout = new StackLayout
		{
			Padding = new Thickness(8d, 0d),
			Spacing = 4d
		};
		Grid.SetColumn(shiftInfoLayout, 1);
		Grid.SetRow(shiftInfoLayout, 0);

		var shiftTimeLabel = new Label();
		shiftTimeLabel.SetBinding(Label.TextProperty, "ShiftTime");
		shiftTimeLabel.Style = FindResource<Style>("H5");
		shiftTimeLabel.AutomationId = "lblShiftDuration";
		shiftInfoLayout.Children.Add(shiftTimeLabel);

		var locationLabel = new Label();
		locationLabel.SetBinding(Label.TextProperty, "MyShift.LocationName");
		locationLabel.Style = FindResource<Style>("Body_Regular");
		locationLabel.AutomationId = "lblLocationName";
		shiftInfoLayout.Children.Add(locationLabel);

		var positionLabel = new Label();
		positionLabel.SetBinding(Label.TextProperty, "MyShift.PositionName");
		positionLabel.Style = FindResource<Style>("Body_Regular");
		positionLabel.AutomationId = "lblPositionName";
		shiftInfoLayout.Children.Add(positionLabel);

		var departmentLabel = new Label();
		departmentLabel.SetBinding(Label.TextProperty, "MyShift.DepartmentName");
		departmentLabel.Style = FindResource<Style>("Body_Regular");
		departmentLabel.AutomationId = "lblDepartmentName";
		shiftInfoLayout.Children.Add(departmentLabel);

		var laborCodesLayout = new StackLayout();
		laborCodesLayout.SetBinding(VisualElement.IsVisibleProperty,
			new Binding("MyShift.LaborCodes", converter: FindResource<IValueConverter>("InverseIsEmptyListToBoolConverter")));
		laborCodesLayout.SetBinding(BindableLayout.ItemsSourceProperty, "MyShift.LaborCodes");
		laborCodesLayout.AutomationId = "slLaborCodes";
		var laborCodeTemplate = new DataTemplate(new LaborCodeTemplate { root = this }.LoadDataTemplate);
		BindableLayout.SetItemTemplate(laborCodesLayout, laborCodeTemplate);
		shiftInfoLayout.Children.Add(laborCodesLayout);
		shiftDetailsGrid.Children.Add(shiftInfoLayout);

		var trailingLayout = new StackLayout
		{
			Padding = new Thickness(8d, 0d),
			Spacing = 4d
		};
		Grid.SetColumn(trailingLayout, 2);
		Grid.SetRow(trailingLayout, 0);
		shiftDetailsGrid.Children.Add(trailingLayout);

		shiftDetailsLayout.Children.Add(shiftDetailsGrid);
		shiftGrid.Children.Add(shiftDetailsLayout);
		myShiftLayout.Children.Add(shiftGrid);

		var separator = new BoxView { HeightRequest = 1d };
		separator.BackgroundColor = FindResource<Color>("Gray200");
		myShiftLayout.Children.Add(separator);
		contentLayout.Children.Add(myShiftLayout);

		// Selected coworkers
		var selectedEmployeesScroll = new ScrollView { Padding = new Thickness(0d) };
		selectedEmployeesScroll.BackgroundColor = FindResource<Color>("Gray100");
		selectedEmployeesScroll.VerticalOptions = LayoutOptions.Start;
		selectedEmployeesScroll.Orientation = ScrollOrientation.Vertical;
		selectedEmployeesScroll.IsVisible = true;

		var selectedEmployeesSection = new StackLayout { Spacing = 0d };

		var selectedEmployeesFrame = new Frame { HasShadow = false };
		selectedEmployeesFrame.BorderColor = FindResource<Color>("Gray300");
		selectedEmployeesFrame.BackgroundColor = Colors.White;
		selectedEmployeesFrame.Padding = new Thickness(0d);
		selectedEmployeesFrame.CornerRadius = 0f;
		selectedEmployeesFrame.AutomationId = "frSelectedEmployees";

		var frameContent = new StackLayout { Orientation = StackOrientation.Horizontal };

		var expanderLayout = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			Spacing = 8d,
			VerticalOptions = LayoutOptions.FillAndExpand,
			Padding = new Thickness(16d, 10d)
		};

		var expandTap = new TapGestureRecognizer();
		expandTap.SetBinding(TapGestureRecognizer.CommandProperty,
			new Binding("BindingContext.ExpandSelectedEmployeesCommand", source: this));
		expandTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
		expanderLayout.GestureRecognizers.Add(expandTap);

		var chevronImage = new SvgCachedImage
		{
			HeightRequest = 10d,
			WidthRequest = 16d,
			HorizontalOptions = LayoutOptions.Center
		};
		chevronImage.SetBinding(VisualElement.RotationProperty, "ChevronRotationSelected");
		chevronImage.VerticalOptions = LayoutOptions.Center;
		chevronImage.SetValue(CachedImage.AspectProperty, Aspect.AspectFit);
		chevronImage.SetValue(CachedImage.SourceProperty,
			new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_down"));
		expanderLayout.Children.Add(chevronImage);

		var selectedEmployeesLabel = new Label();
		selectedEmployeesLabel.SetBinding(Label.TextProperty,
			new Binding("SelectedEmployees.Count", stringFormat: Translate("SelectedEmployeesCount")));
		selectedEmployeesLabel.Style = FindResource<Style>("H5");
		selectedEmployeesLabel.AutomationId = "lblSelectedEmployees";
		expanderLayout.Children.Add(selectedEmployeesLabel);

		frameContent.Children.Add(expanderLayout);
		selectedEmployeesFrame.Content = frameContent;
		selectedEmployeesSection.Children.Add(selectedEmployeesFrame);

		var selectedEmployeesLayout = new StackLayout { AutomationId = "slSelectedEmployees" };
		selectedEmployeesLayout.BackgroundColor = FindResource<Color>("Gray100");
		selectedEmployeesLayout.SetBinding(VisualElement.IsVisibleProperty, "ShouldShowSelectedEmployees");

		var selectedEmployeesList = new StackLayout();
		selectedEmployeesList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("SelectedEmployees", BindingMode.TwoWay));
		selectedEmployeesList.BackgroundColor = Colors.White;
		var selectedEmployeeTemplate = new DataTemplate(new SelectedEmployeeTemplate { root = this }.LoadDataTemplate);
		BindableLayout.SetItemTemplate(selectedEmployeesList, selectedEmployeeTemplate);
		selectedEmployeesLayout.Children.Add(selectedEmployeesList);
		selectedEmployeesSection.Children.Add(selectedEmployeesLayout);

		selectedEmployeesScroll.Content = selectedEmployeesSection;
		contentLayout.Children.Add(selectedEmployeesScroll);

		// Note
		var noteSection = new StackLayout();

		var noteLayout = new StackLayout
		{
			Spacing = 0d,
			Margin = new Thickness(0d, 6d, 0d, 0d),
			Padding = new Thickness(24d, 8d),
			BackgroundColor = Colors.White
		};

		var noteLabel = new Label { Text = Translate("Note") };
		noteLabel.Style = FindResource<Style>("Body_Regular");
		noteLayout.Children.Add(noteLabel);

		var noteFrame = new Frame
		{
			AutomationId = "frmAmountEntry",
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Padding = new Thickness(0d, 0d, 10d, 5d),
			BorderColor = Colors.Transparent,
			HasShadow = false
		};

		var noteEditor = new DralaVan.Shared.Controls.CustomEditor
		{
			AutomationId = "TradeReasonNoteEntry",
			HeightRequest = 100d,
			Margin = new Thickness(0d)
		};
		noteEditor.BackgroundColor = FindResource<Color>("White");
		noteEditor.Style = FindResource<Style>("Editor_Form");
		noteEditor.SetBinding(Editor.TextProperty, "TradeReasonNote");
		noteEditor.Placeholder = Translate("EnterReason");
		noteFrame.Content = noteEditor;
		noteLayout.Children.Add(noteFrame);
		noteSection.Children.Add(noteLayout);

		var coworkerMessageLabel = new Label { Text = Translate("MessageWillBeSentToCoworker") };
		coworkerMessageLabel.Padding = new Thickness(24d, 8d);
		coworkerMessageLabel.Style = FindResource<Style>("Tag");
		coworkerMessageLabel.BackgroundColor = FindResource<Color>("Gray100");
		noteSection.Children.Add(coworkerMessageLabel);
		contentLayout.Children.Add(noteSection);

		contentScroll.Content = contentLayout;
		pageLayout.Children.Add(contentScroll);

		// Actions
		var actionsLayout = new StackLayout
		{
			BackgroundColor = Colors.White,
			Padding = new Thickness(16d),
			Orientation = StackOrientation.Horizontal,
			VerticalOptions = LayoutOptions.End
		};

		var sendRequestButton = new Button { AutomationId = "requestActionsBtn" };
		sendRequestButton.Style = FindResource<Style>("Go_Action");
		sendRequestButton.HorizontalOptions = LayoutOptions.FillAndExpand;
		sendRequestButton.Text = Translate("SendRequest");
		sendRequestButton.SetBinding(Button.CommandProperty, "SendRequestCommand");
		actionsLayout.Children.Add(sendRequestButton);
		pageLayout.Children.Add(actionsLayout);

		Content = pageLayout;
	}
}
