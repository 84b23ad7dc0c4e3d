/*
 * Builds the punch-details page in code: a header, a two-tab selector and two detail panels that
 * share the grid's second row. Each panel's visibility is bound to a selection flag on the binding
 * context, tab taps invoke bound commands, and the indicator colors follow the same flags.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.GroupPunch.Extensions;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.GroupPunch.Views;

public partial class ViewPunchDetails
{
	private void InitializeComponent()
	{
		Title = "ViewPunchDetails";
		Shell.SetNavBarIsVisible(this, false);
		Shell.SetTabBarIsVisible(this, true);

		var pageLayout = new StackLayout
		{
			VerticalOptions = LayoutOptions.FillAndExpand
		};

		var pageHeader = new PageHeader();
		pageHeader.SetValue(PageHeader.PageTitleProperty, Translate("RecentPunches"));
		pageLayout.Children.Add(pageHeader);

		var contentGrid = new Grid
		{
			RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star)),
			VerticalOptions = LayoutOptions.FillAndExpand
		};

		var tabSelectionGrid = new Grid
		{
			AutomationId = "gdtabSelection",
			BackgroundColor = Colors.White,
			ColumnSpacing = 0,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			RowSpacing = 0,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		tabSelectionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
		tabSelectionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
		tabSelectionGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
		tabSelectionGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
		tabSelectionGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2) });

		// Recent punch tab
		var recentPunchTab = new StackLayout
		{
			Padding = new Thickness(0),
			AutomationId = "slRecentPunch",
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Vertical,
			Spacing = 0,
			VerticalOptions = LayoutOptions.Fill
		};
		Grid.SetRow(recentPunchTab, 0);
		Grid.SetColumn(recentPunchTab, 0);

		var recentPunchTap = new TapGestureRecognizer();
		recentPunchTap.SetBinding(TapGestureRecognizer.CommandProperty, "RecentPunchViewCommand");
		recentPunchTab.GestureRecognizers.Add(recentPunchTap);

		var recentPunchLabel = new Label
		{
			Margin = new Thickness(0, 14, 0, 14),
			AutomationId = "lblCurrent",
			HorizontalOptions = LayoutOptions.Center
		};
		recentPunchLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
		recentPunchLabel.SetValue(Label.TextProperty, Translate("RecentPunches"));
		recentPunchLabel.VerticalOptions = LayoutOptions.Center;
		recentPunchTab.Children.Add(recentPunchLabel);

		var recentPunchIndicator = new BoxView
		{
			AutomationId = "bvCurrent",
			HeightRequest = 4,
			VerticalOptions = LayoutOptions.Start
		};
		recentPunchIndicator.SetValue(BoxView.ColorProperty, Resource("Blue400"));
		AddSelectionTriggers(recentPunchIndicator, "IsRecentPunchSelected");
		recentPunchTab.Children.Add(recentPunchIndicator);
		tabSelectionGrid.Children.Add(recentPunchTab);

		// Employees tab
		var employeesTab = new StackLayout
		{
			Padding = new Thickness(0),
			AutomationId = "slEmployee",
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Vertical,
			Spacing = 0,
			VerticalOptions = LayoutOptions.Fill
		};
		Grid.SetRow(employeesTab, 0);
		Grid.SetColumn(employeesTab, 1);

		var employeesTap = new TapGestureRecognizer();
		employeesTap.SetBinding(TapGestureRecognizer.CommandProperty, "EmployeesViewCommand");
		employeesTab.GestureRecognizers.Add(employeesTap);

		var employeesLabel = new Label
		{
			Margin = new Thickness(0, 14, 0, 14),
			AutomationId = "lblUpcoming",
			HorizontalOptions = LayoutOptions.Center
		};
		employeesLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
		employeesLabel.SetValue(Label.TextProperty, Translate("EmployeesTab"));
		employeesLabel.VerticalOptions = LayoutOptions.Center;
		employeesTab.Children.Add(employeesLabel);

		var employeesIndicator = new BoxView
		{
			AutomationId = "bvCurrent",
			HeightRequest = 4,
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Start
		};
		employeesIndicator.SetValue(BoxView.ColorProperty, Resource("Blue400"));
		AddSelectionTriggers(employeesIndicator, "IsEmployeeViewSelected");
		employeesTab.Children.Add(employeesIndicator);
		tabSelectionGrid.Children.Add(employeesTab);

		contentGrid.Children.Add(tabSelectionGrid);

		// Recent punch details
		var recentPunchDetails = new StackLayout
		{
			Padding = new Thickness(24, 16)
		};
		Grid.SetRow(recentPunchDetails, 1);
		recentPunchDetails.SetBinding(VisualElement.IsVisibleProperty, "IsRecentPunchSelected");

		lblDate = new Label();
		lblDateText = new Label();
		recentPunchDetails.Children.Add(CreateDetailRow(lblDate, "DateLabel", LayoutOptions.Start, lblDateText, "SelectedPunch.RecentPunchDate"));

		lblTime = new Label();
		lblTimetext = new Label();
		recentPunchDetails.Children.Add(CreateDetailRow(lblTime, "PunchTime", LayoutOptions.Fill, lblTimetext, "SelectedPunch.RecentPunchTime"));

		lblStatusType = new Label();
		lblStatusTypetext = new Label();
		recentPunchDetails.Children.Add(CreateDetailRow(lblStatusType, "StatusType", LayoutOptions.Fill, lblStatusTypetext, "SelectedPunch.Status"));

		lblActivity = new Label();
		lblActivityext = new Label();
		recentPunchDetails.Children.Add(CreateDetailRow(lblActivity, "ActivityType", LayoutOptions.Fill, lblActivityext, "SelectedPunch.Activity"));

		lblDepartment = new Label();
		lblDepartmentText = new Label();
		recentPunchDetails.Children.Add(CreateDetailRow(lblDepartment, "Department", LayoutOptions.Fill, lblDepartmentText, "SelectedPunch.DepartmentNameGenerated"));

		var laborCodesLayout = new StackLayout();
		laborCodesLayout.SetBinding(BindableLayout.ItemsSourceProperty, "SelectedPunch.LaborCodes");
		var laborCodesTemplate = new DataTemplate();
		var laborCodesTemplateLoader = new LaborCodeTemplate
		{
			parentValues = new object[] { laborCodesTemplate, laborCodesLayout, recentPunchDetails, contentGrid, pageLayout, this },
			root = this
		};
		laborCodesTemplate.LoadTemplate = laborCodesTemplateLoader.LoadDataTemplate;
		BindableLayout.SetItemTemplate(laborCodesLayout, laborCodesTemplate);
		recentPunchDetails.Children.Add(laborCodesLayout);

		contentGrid.Children.Add(recentPunchDetails);

		// Employees details
		var employeesDetails = new StackLayout();
		Grid.SetRow(employeesDetails, 1);
		employeesDetails.SetBinding(VisualElement.IsVisibleProperty, "IsEmployeeViewSelected");

		var employeesCountLayout = new StackLayout
		{
			Padding = new Thickness(24, 16)
		};
		var employeesCountLabel = new Label();
		employeesCountLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
		employeesCountLabel.SetBinding(Label.TextProperty, "SelectedPunch.EmployeesCount");
		employeesCountLayout.Children.Add(employeesCountLabel);
		employeesDetails.Children.Add(employeesCountLayout);

		lvEmployees = new ListView
		{
			AutomationId = "lvEmployees"
		};
		AutomationProperties.SetIsInAccessibleTree(lvEmployees, false);
		lvEmployees.SetValue(VisualElement.BackgroundColorProperty, Resource("White"));
		lvEmployees.HasUnevenRows = true;
		lvEmployees.SetBinding(ListView.ItemsSourceProperty, "SelectedPunch.Employees");
		lvEmployees.SeparatorVisibility = SeparatorVisibility.None;
		lvEmployees.VerticalOptions = LayoutOptions.FillAndExpand;
		lvEmployees.VerticalScrollBarVisibility = ScrollBarVisibility.Never;

		var employeesTemplate = new DataTemplate();
		var employeesTemplateLoader = new EmployeeCellTemplate
		{
			parentValues = new object[] { employeesTemplate, lvEmployees, employeesDetails, contentGrid, pageLayout, this },
			root = this
		};
		employeesTemplate.LoadTemplate = employeesTemplateLoader.LoadDataTemplate;
		lvEmployees.ItemTemplate = employeesTemplate;
		employeesDetails.Children.Add(lvEmployees);

		contentGrid.Children.Add(employeesDetails);

		pageLayout.Children.Add(contentGrid);
		Content = pageLayout;
	}

	/// <summary>
	/// Stacks a translated H5 caption above a value label whose text is bound to valuePath.
	/// </summary>
	private static StackLayout CreateDetailRow(Label caption, string captionKey, LayoutOptions captionVerticalOptions, Label value, string valuePath)
	{
		var row = new StackLayout
		{
			Orientation = StackOrientation.Vertical
		};

		caption.SetValue(VisualElement.StyleProperty, Resource("H5"));
		caption.SetValue(Label.TextProperty, Translate(captionKey));
		caption.VerticalOptions = captionVerticalOptions;
		row.Children.Add(caption);

		value.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
		value.SetBinding(Label.TextProperty, valuePath);
		value.VerticalOptions = LayoutOptions.Fill;
		row.Children.Add(value);

		return row;
	}

	private static void AddSelectionTriggers(BoxView indicator, string selectedPath)
	{
		// When the flag is neither true nor false (for example null), neither setter applies and
		// the indicator keeps the Blue400 color set before this call.
		var selectedTrigger = new DataTrigger(typeof(BoxView))
		{
			Binding = new Binding(selectedPath),
			Value = "true"
		};
		selectedTrigger.Setters.Add(new Setter { Property = BoxView.ColorProperty, Value = Resource("Blue400") });
		indicator.Triggers.Add(selectedTrigger);

		var unselectedTrigger = new DataTrigger(typeof(BoxView))
		{
			Binding = new Binding(selectedPath),
			Value = "false"
		};
		unselectedTrigger.Setters.Add(new Setter { Property = BoxView.ColorProperty, Value = Resource("White") });
		indicator.Triggers.Add(unselectedTrigger);
	}

	private static object Translate(string key)
	{
		// ProvideValue gets a null service provider, so the extension has no XAML context.
		return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
	}

	private static object Resource(string key)
	{
		// Throws if the key is missing from the application resources.
		return Application.Current.Resources[key];
	}
}
