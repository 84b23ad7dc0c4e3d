/*
 * Builds the pick-up request page in code: a header with a back command, a shift card bound to
 * pickup details, a note editor and a send button, resolving styles page-first, then app-wide.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Schedule.Controls;
using DralaVan.Modules.Schedule.Extensions;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Converters.ToColor;


namespace DralaVan.Modules.Schedule.Views;

public partial class ShiftOpenSendRequestView : ContentPage
{
	private void InitializeComponent()
	{
		INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
		NameScope.SetNameScope(this, nameScope);
		nameScope.RegisterName("vwShiftOpenSendRequestView", this);
		if (StyleId == null)
			StyleId = "vwShiftOpenSendRequestView";
		vwShiftOpenSendRequestView = this;
		SetValue(Element.AutomationIdProperty, "vwShiftOpenSendRequestView");
		StyleId = "vShiftOpenSendRequestView";
		SetValue(Shell.NavBarIsVisibleProperty, false);
		SetValue(Shell.TabBarIsVisibleProperty, true);
		var stringToColor = new StringToColorConverter();
		Resources.Add("StringToColor", stringToColor);

		var scrollView = new ScrollView();
		var rootLayout = new StackLayout();

		var header = new ScheduleHeader();
		header.PageTitle = Translate("PickUp");
		header.SetValue(ScheduleHeader.HasLeftIconProperty, true);
		header.SetValue(ScheduleHeader.LeftIconSourceProperty, ImageSource.FromFile("chevron_left"));
		header.SetBinding(ScheduleHeader.LeftIconTappedProperty, new Binding("GoBackCommand"));
		rootLayout.Children.Add(header);

		var pageLayout = new StackLayout();
		pageLayout.BackgroundColor = (Color)FindStaticResource("Gray100");
		pageLayout.VerticalOptions = LayoutOptions.Fill;
		pageLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
		pageLayout.Spacing = 0d;

		var contentLayout = new StackLayout();

		var myShiftLayout = new StackLayout();
		myShiftLayout.AutomationId = "slMyShift";
		myShiftLayout.Spacing = 0d;
		myShiftLayout.BackgroundColor = Colors.White;

		var shiftGrid = new Grid();
		shiftGrid.Padding = new Thickness(16d);
		shiftGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		shiftGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
		shiftGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

		var dateLayout = new StackLayout();
		Grid.SetColumn(dateLayout, 0);
		Grid.SetRow(dateLayout, 0);
		dateLayout.HorizontalOptions = LayoutOptions.CenterAndExpand;
		dateLayout.Spacing = 0d;
		dateLayout.Padding = new Thickness(16d, 0d, 8d, 0d);

		var shiftDayNameLabel = new Label();
		shiftDayNameLabel.SetBinding(Label.TextProperty, new Binding("ShiftDayName"));
		shiftDayNameLabel.TextTransform = TextTransform.Uppercase;
		shiftDayNameLabel.HorizontalTextAlignment = TextAlignment.Start;
		shiftDayNameLabel.Style = (Style)FindStaticResource("Body_Regular");
		shiftDayNameLabel.TextColor = (Color)FindStaticResource("Gray400");
		shiftDayNameLabel.AutomationId = "lblShiftDayName";
		dateLayout.Children.Add(shiftDayNameLabel);

		var shiftDateLabel = new Label();
		shiftDateLabel.SetBinding(Label.TextProperty, new Binding("ShiftDate"));
		shiftDateLabel.HorizontalTextAlignment = TextAlignment.Start;
		shiftDateLabel.Style = (Style)FindStaticResource("H2");
		shiftDateLabel.AutomationId = "lblShiftDate";
		dateLayout.Children.Add(shiftDateLabel);
		shiftGrid.Children.Add(dateLayout);

		var detailsContainer = new StackLayout();
		Grid.SetColumn(detailsContainer, 1);
		Grid.SetRow(detailsContainer, 0);

		var detailsGrid = new Grid();
		detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
		detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4d) });
		detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
		detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

		var shiftColorBox = new BoxView();
		shiftColorBox.SetBinding(BoxView.ColorProperty, new Binding("ShiftColor"));
		Grid.SetColumn(shiftColorBox, 0);
		Grid.SetRow(shiftColorBox, 0);
		shiftColorBox.AutomationId = "bvShiftColor";
		detailsGrid.Children.Add(shiftColorBox);

		var detailsLayout = new StackLayout();
		Grid.SetColumn(detailsLayout, 1);
		Grid.SetRow(detailsLayout, 0);
		detailsLayout.Padding = new Thickness(8d, 0d);
		detailsLayout.Spacing = 4d;

		var shiftDurationLabel = new Label();
		shiftDurationLabel.SetBinding(Label.TextProperty, new Binding("ShiftDuration"));
		shiftDurationLabel.Style = (Style)FindStaticResource("H5");
		shiftDurationLabel.AutomationId = "lblShiftDuration";
		detailsLayout.Children.Add(shiftDurationLabel);

		var titleLabel = new Label();
		titleLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.OpenShiftPickupModel.Title"));
		titleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("RequestDetails.OpenShiftPickupModel.Title", converter: (IValueConverter)FindStaticResource("InverseIsNullOrEmptyToBoolConverter")));
		titleLabel.Style = (Style)FindStaticResource("Body_Regular");
		titleLabel.AutomationId = "lblTitle";
		detailsLayout.Children.Add(titleLabel);

		var locationNameLabel = new Label();
		locationNameLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.OpenShiftPickupModel.LocationName"));
		locationNameLabel.Style = (Style)FindStaticResource("Body_Regular");
		locationNameLabel.AutomationId = "lblLocationName";
		detailsLayout.Children.Add(locationNameLabel);

		var positionNameLabel = new Label();
		positionNameLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.OpenShiftPickupModel.PositionName"));
		positionNameLabel.Style = (Style)FindStaticResource("Body_Regular");
		positionNameLabel.AutomationId = "lblPositionName";
		detailsLayout.Children.Add(positionNameLabel);

		var departmentNameLabel = new Label();
		departmentNameLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.OpenShiftPickupModel.DepartmentName"));
		departmentNameLabel.Style = (Style)FindStaticResource("Body_Regular");
		departmentNameLabel.AutomationId = "lblDepartmentName";
		detailsLayout.Children.Add(departmentNameLabel);

		var workSiteNameLabel = new Label();
		workSiteNameLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.OpenShiftPickupModel.WorkSiteName"));
		workSiteNameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("RequestDetails.OpenShiftPickupModel.WorkSiteName", converter: (IValueConverter)FindStaticResource("InverseIsNullOrEmptyToBoolConverter")));
		workSiteNameLabel.Style = (Style)FindStaticResource("Body_Regular");
		workSiteNameLabel.AutomationId = "lblWorkSiteName";
		detailsLayout.Children.Add(workSiteNameLabel);

		var laborCodesLayout = new StackLayout();
		laborCodesLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("RequestDetails.OpenShiftPickupModel.LaborCodes", converter: (IValueConverter)FindStaticResource("InverseIsEmptyListToBoolConverter")));
		laborCodesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("RequestDetails.OpenShiftPickupModel.LaborCodes"));
		laborCodesLayout.AutomationId = "slLaborCodes";
		laborCodesLayout.SetValue(BindableLayout.ItemTemplateProperty, new DataTemplate(LoadLaborCodeTemplate));
		detailsLayout.Children.Add(laborCodesLayout);

		var activityTypeFrame = new Frame();
		activityTypeFrame.HorizontalOptions = LayoutOptions.Start;
		activityTypeFrame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("RequestDetails.OpenShiftPickupModel.ActivityTypeColor", converter: (IValueConverter)FindStaticResource("StringToColor"), converterParameter: "RequestDetails.OpenShiftPickupModel.ActivityTypeColor"));
		activityTypeFrame.Padding = new Thickness(4d, 0d, 4d, 2d);
		activityTypeFrame.CornerRadius = 1f;
		activityTypeFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("RequestDetails.OpenShiftPickupModel.ActivityTypeName", converter: (IValueConverter)FindStaticResource("InverseIsNullOrEmptyToBoolConverter")));

		var activityTypeNameLabel = new Label();
		activityTypeNameLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.OpenShiftPickupModel.ActivityTypeName"));
		activityTypeNameLabel.AutomationId = "lblActivityTypeName";
		activityTypeNameLabel.TextColor = Colors.White;
		activityTypeNameLabel.Style = (Style)FindStaticResource("Body_Regular");
		activityTypeFrame.Content = activityTypeNameLabel;
		detailsLayout.Children.Add(activityTypeFrame);

		var workLocationLayout = new StackLayout();
		workLocationLayout.AutomationId = "slWorkLocation";
		workLocationLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("RequestDetails.OpenShiftPickupModel.WorkLocationName", converter: (IValueConverter)FindStaticResource("InverseIsNullOrEmptyToBoolConverter")));

		var workLocationNameLabel = new Label();
		workLocationNameLabel.AutomationId = "lblWorkLocationName";
		workLocationNameLabel.Style = (Style)FindStaticResource("Body_Regular");
		workLocationNameLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.OpenShiftPickupModel.WorkLocationName"));
		workLocationLayout.Children.Add(workLocationNameLabel);
		detailsLayout.Children.Add(workLocationLayout);
		detailsGrid.Children.Add(detailsLayout);

		var sideLayout = new StackLayout();
		Grid.SetColumn(sideLayout, 2);
		Grid.SetRow(sideLayout, 0);
		sideLayout.Padding = new Thickness(8d, 0d);
		sideLayout.Spacing = 4d;
		detailsGrid.Children.Add(sideLayout);

		detailsContainer.Children.Add(detailsGrid);
		shiftGrid.Children.Add(detailsContainer);
		myShiftLayout.Children.Add(shiftGrid);

		var separator = new BoxView();
		separator.HeightRequest = 1d;
		separator.BackgroundColor = (Color)FindStaticResource("Gray200");
		myShiftLayout.Children.Add(separator);
		contentLayout.Children.Add(myShiftLayout);

		var noteLayout = new StackLayout();
		noteLayout.Spacing = 0d;
		noteLayout.Padding = new Thickness(24d, 8d);
		noteLayout.BackgroundColor = Colors.White;

		var noteLabel = new Label();
		noteLabel.Text = Translate("Note");
		noteLabel.Style = (Style)FindStaticResource("Body_Regular");
		noteLayout.Children.Add(noteLabel);

		var noteFrame = new Frame();
		noteFrame.AutomationId = "frmAmountEntry";
		noteFrame.HorizontalOptions = LayoutOptions.FillAndExpand;
		noteFrame.Padding = new Thickness(0d, 0d, 10d, 5d);
		noteFrame.BorderColor = Colors.Transparent;
		noteFrame.HasShadow = false;

		var noteEditor = new CustomEditor();
		noteEditor.AutomationId = "PickUpReasonNoteEntry";
		noteEditor.HeightRequest = 100d;
		noteEditor.Margin = new Thickness(0d);
		noteEditor.BackgroundColor = (Color)FindStaticResource("White");
		noteEditor.Style = (Style)FindStaticResource("Editor_Form");
		noteEditor.SetBinding(Editor.TextProperty, new Binding("TradeReasonNote"));
		noteEditor.Placeholder = Translate("EnterReason");
		noteFrame.Content = noteEditor;
		noteLayout.Children.Add(noteFrame);
		contentLayout.Children.Add(noteLayout);

		var managerMessageLayout = new StackLayout();
		var managerMessageLabel = new Label();
		managerMessageLabel.Text = Translate("ManagerMessage");
		managerMessageLabel.Padding = new Thickness(24d, 8d);
		managerMessageLabel.Style = (Style)FindStaticResource("Tag");
		managerMessageLayout.Children.Add(managerMessageLabel);
		contentLayout.Children.Add(managerMessageLayout);

		var actionsLayout = new StackLayout();
		actionsLayout.Padding = new Thickness(16d);
		actionsLayout.Orientation = StackOrientation.Horizontal;
		actionsLayout.VerticalOptions = LayoutOptions.EndAndExpand;

		var sendRequestButton = new Button();
		sendRequestButton.AutomationId = "requestActionsBtn";
		sendRequestButton.Style = (Style)FindStaticResource("Go_Action");
		sendRequestButton.HorizontalOptions = LayoutOptions.FillAndExpand;
		sendRequestButton.Text = Translate("SendRequest");
		sendRequestButton.SetBinding(Button.CommandProperty, new Binding("SendRequestCommand"));
		actionsLayout.Children.Add(sendRequestButton);
		contentLayout.Children.Add(actionsLayout);

		pageLayout.Children.Add(contentLayout);
		rootLayout.Children.Add(pageLayout);
		scrollView.Content = rootLayout;
		Content = scrollView;
	}

	private object FindStaticResource(string key)
	{
		// Page resources are checked first because the StringToColor converter is registered
		// there; any other key comes from the application dictionary.
		if (Resources.TryGetValue(key, out var value))
			return value;
		return Application.Current.Resources[key];
	}

	private static string Translate(string key)
	{
		return (string)((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
	}
}
