/*
 * Builds the allocation add/edit page in code, binding every control to the view model given to
 * the constructor. A loading and retry view shows while HasAllocationsData is false. Once it is
 * true, a section appears with a department lookup, templated labor category rows and a create
 * button. OnAppearing hands loading to the view model.
 */
#nullable enable

using System.Diagnostics.CodeAnalysis;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeSheet.Extensions;
using DralaVan.Modules.TimeSheet.ViewModels;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.TimeSheet.Views;

public partial class TimeSheetAddEditAllocations : ContentPage
{
	private readonly TimeSheetAddEditAllocationsViewModel? _viewModel;

	private TimeSheetAddEditAllocations vwTimeSheetAddAllocation;
	private Label lblEditWarning;
	private StackLayout slDepartment;
	private Label DepartmentLabel;
	private SvgCachedImage imgChevronTasks;
	private StackLayout slLaborCodes;
	private Button btnCreateAllocation;

	public TimeSheetAddEditAllocations(TimeSheetAddEditAllocationsViewModel? viewModel)
	{
		InitializeComponent();
		_viewModel = viewModel;
		BindingContext = viewModel;
	}

	protected override async void OnAppearing()
	{
		base.OnAppearing();
		if (_viewModel == null)
			return;

		await _viewModel.OnAppearing();
	}

	[MemberNotNull(nameof(vwTimeSheetAddAllocation), nameof(lblEditWarning), nameof(slDepartment), nameof(DepartmentLabel), nameof(imgChevronTasks), nameof(slLaborCodes), nameof(btnCreateAllocation))]
	private void InitializeComponent()
	{
		vwTimeSheetAddAllocation = this;
		// The labor category rows find this page by name, as XAML-built pages register it.
		var nameScope = new Microsoft.Maui.Controls.Internals.NameScope();
		Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);
		((Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName("vwTimeSheetAddAllocation", this);
		Shell.SetNavBarIsVisible(this, false);
		Shell.SetTabBarIsVisible(this, true);
		StyleId = "vwTimeSheetAddAllocation";

		var pageHeader = new PageHeader();
		pageHeader.SetValue(PageHeader.HasBackButtonProperty, "True");
		pageHeader.SetBinding(PageHeader.PageTitleProperty, new Binding("PageTitle"));

		var retryLoadingView = new RetryLoadingView { AutomationId = "RefreshObj" };
		retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("TimeSheetAddAllocationRefreshError"));
		retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingTimeSheetAddAllocation"));
		retryLoadingView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("TimeSheetAddAllocationNotAvailableHeader"));
		retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("TimeSheetAddAllocationNotAvailableDetail"));
		retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));

		var loadingLayout = new StackLayout
		{
			Padding = new Thickness(0),
			HorizontalOptions = LayoutOptions.Fill,
			Spacing = 0,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		loadingLayout.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("Gray100"));
		loadingLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasAllocationsData", converter: (IValueConverter?)GetStaticResource("InverseBoolConverter")));
		loadingLayout.Children.Add(retryLoadingView);

		var infoImage = new SvgCachedImage
		{
			Margin = new Thickness(15, 15, 10, 0),
			AutomationId = "imgInfo",
			HeightRequest = 15,
			Source = (ImageSource?)new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("exclamation_red"),
			VerticalOptions = LayoutOptions.Start,
			WidthRequest = 15
		};

		lblEditWarning = new Label
		{
			Margin = new Thickness(0, 15, 15, 15),
			AutomationId = "lblEditWarning",
			HorizontalOptions = LayoutOptions.StartAndExpand
		};
		lblEditWarning.SetValue(VisualElement.StyleProperty, GetStaticResource("Body_Regular"));
		lblEditWarning.SetBinding(Label.TextProperty, new Binding("EditWarning"));

		var editWarningLayout = new StackLayout
		{
			Margin = new Thickness(15, 15, 15, 0),
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Horizontal,
			Spacing = 0
		};
		editWarningLayout.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("Gray100"));
		editWarningLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAddMode", converter: (IValueConverter?)GetStaticResource("InverseBoolConverter")));
		editWarningLayout.Children.Add(infoImage);
		editWarningLayout.Children.Add(lblEditWarning);

		var requiredMarkLabel = new Label
		{
			AutomationId = "astrPerson",
			Text = "*"
		};
		requiredMarkLabel.SetValue(VisualElement.StyleProperty, GetStaticResource("H3"));
		requiredMarkLabel.SetValue(Label.TextColorProperty, GetStaticResource("error-default"));

		DepartmentLabel = new Label { AutomationId = "DepartmentLabel" };
		DepartmentLabel.SetValue(VisualElement.StyleProperty, GetStaticResource("Body_Regular"));
		DepartmentLabel.SetValue(Label.TextProperty, Translate("Department"));

		var departmentHeaderLayout = new StackLayout
		{
			Padding = new Thickness(0),
			Orientation = StackOrientation.Horizontal
		};
		departmentHeaderLayout.Children.Add(requiredMarkLabel);
		departmentHeaderLayout.Children.Add(DepartmentLabel);

		var departmentTap = new TapGestureRecognizer();
		departmentTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OpenItemLookupViewCommand"));
		departmentTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("SelectedDepartment"));

		var selectedDepartmentLabel = new Label
		{
			AutomationId = "lblSelectedDepartment",
			HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		selectedDepartmentLabel.SetValue(VisualElement.StyleProperty, GetStaticResource("Body_Regular"));
		selectedDepartmentLabel.SetBinding(Label.TextProperty, new Binding("SelectedDepartment.Description"));

		imgChevronTasks = new SvgCachedImage
		{
			AutomationId = "imgChevronTasks",
			HeightRequest = 15,
			HorizontalOptions = LayoutOptions.End,
			Source = (ImageSource?)new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("dropdown_arrow_gray"),
			VerticalOptions = LayoutOptions.CenterAndExpand,
			WidthRequest = 10
		};

		var departmentLookupLayout = new StackLayout
		{
			Padding = new Thickness(16, 12),
			AutomationId = "slDepartment",
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Horizontal
		};
		departmentLookupLayout.GestureRecognizers.Add(departmentTap);
		departmentLookupLayout.Children.Add(selectedDepartmentLabel);
		departmentLookupLayout.Children.Add(imgChevronTasks);

		var departmentFrame = new Frame
		{
			Margin = new Thickness(0, 0, 0, 10),
			Padding = new Thickness(1),
			HasShadow = false,
			HorizontalOptions = LayoutOptions.FillAndExpand
		};
		departmentFrame.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("White"));
		departmentFrame.SetValue(Microsoft.Maui.Controls.Frame.BorderColorProperty, GetStaticResource("Gray500"));
		departmentFrame.Content = departmentLookupLayout;

		slDepartment = new StackLayout
		{
			Margin = new Thickness(0),
			Padding = new Thickness(0),
			AutomationId = "slDepartment",
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Vertical,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		slDepartment.Children.Add(departmentHeaderLayout);
		slDepartment.Children.Add(departmentFrame);

		slLaborCodes = new StackLayout
		{
			AutomationId = "slLaborCodes",
			MinimumHeightRequest = 0
		};
		AutomationProperties.SetIsInAccessibleTree(slLaborCodes, false);
		slLaborCodes.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("White"));
		slLaborCodes.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("LaborCategoryDetails"));
		slLaborCodes.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasLaborCategoryDetails"));
		BindableLayout.SetItemTemplate(slLaborCodes, new DataTemplate(LoadLaborCategoryItem));

		var allocationDetailsLayout = new StackLayout
		{
			Margin = new Thickness(15, 15, 15, 0),
			Orientation = StackOrientation.Vertical,
			Spacing = 0
		};
		allocationDetailsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasAllocationsData"));
		allocationDetailsLayout.Children.Add(slDepartment);
		allocationDetailsLayout.Children.Add(slLaborCodes);

		btnCreateAllocation = new Button
		{
			Margin = new Thickness(15),
			AutomationId = "btnCreateAllocation"
		};
		btnCreateAllocation.SetBinding(Button.CommandProperty, new Binding("CreateAllocationCommand"));
		btnCreateAllocation.SetValue(VisualElement.StyleProperty, GetStaticResource("PrimaryButton"));
		btnCreateAllocation.SetBinding(Button.TextProperty, new Binding("EditAllocationsButtonText"));

		var allocationsLayout = new StackLayout
		{
			Padding = new Thickness(0),
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Vertical,
			Spacing = 0,
			VerticalOptions = LayoutOptions.Start
		};
		allocationsLayout.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("White"));
		allocationsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasAllocationsData"));
		allocationsLayout.Children.Add(editWarningLayout);
		allocationsLayout.Children.Add(allocationDetailsLayout);
		allocationsLayout.Children.Add(btnCreateAllocation);

		var contentLayout = new StackLayout
		{
			Padding = new Thickness(0),
			AutomationId = "slPayPeriodTimeSheet",
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Vertical,
			Spacing = 0
		};
		contentLayout.Children.Add(loadingLayout);
		contentLayout.Children.Add(allocationsLayout);

		var scrollView = new ScrollView
		{
			VerticalOptions = LayoutOptions.FillAndExpand,
			VerticalScrollBarVisibility = ScrollBarVisibility.Never,
			Content = contentLayout
		};

		var rootLayout = new StackLayout();
		rootLayout.Children.Add(pageHeader);
		rootLayout.Children.Add(scrollView);

		Content = rootLayout;
	}

	/// <summary>
	/// Runs once for each labor category item, giving every row this page's name scope.
	/// </summary>
	private object LoadLaborCategoryItem() => new LaborCategoryRowTemplate { pageScope = Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) }.LoadDataTemplate();

	private object? GetStaticResource(string key)
	{
		// Page resources are checked before application resources, so a page key overrides an
		// application key; a missing key yields null.
		if (Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		return null;
	}

	private static object Translate(string key) =>
		((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null!);
}
