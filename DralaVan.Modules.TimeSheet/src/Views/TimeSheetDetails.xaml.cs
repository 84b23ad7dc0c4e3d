/*
 * Shows the allocations of one time sheet day in the list `lstAllocations`, building each row in
 * code through `LoadDataTemplate` rather than in XAML. The injected view model is the page's
 * binding context, and each navigation to the page is passed on to it. Inside a row the binding
 * context is the allocation item, so row controls that need page-level commands or flags bind
 * through the element named `vwTimeSheetDetails`. Two handlers on each row's hours entry select
 * the shown value on focus and undo any text that is not a number.
 */
using FFImageLoading.Maui;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Modules.TimeSheet.ViewModels;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Maui.Core;
using DralaVan.Shared.Models;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System.Collections.Generic;

namespace DralaVan.Modules.TimeSheet.Views;

public partial class TimeSheetDetails : ContentPage
{
    /// <summary>
    /// Kept so that `OnNavigatedTo` can reach the same view model instance that was set as the
    /// binding context.
    /// </summary>
    private readonly TimeSheetDetailsViewModel _viewModel;

    public TimeSheetDetails(TimeSheetDetailsViewModel viewModel)
    {
        InitializeComponent();
        // Set after `InitializeComponent`, because `lstAllocations` only exists once the XAML has
        // loaded; the factory runs once for every row the list creates.
        lstAllocations.ItemTemplate = new DataTemplate(LoadDataTemplate);
        // One instance serves as both the binding context and the stored field, so the bindings
        // and the navigation forwarding act on the same state.
        BindingContext = _viewModel = viewModel;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // Runs on every arrival at the page, including returns from later pages, and only after
        // the base class has handled the event.
        _viewModel.OnNavigatedTo();
    }

    /// <summary>
    /// Selects the hours shown, so what the user types replaces them.
    /// </summary>
    void OnHoursFocused(object sender, FocusEventArgs e)
    {
        // With no text there is nothing to select, and `Text.Length` would fail on null.
        if (sender is Entry entry && !string.IsNullOrEmpty(entry.Text))
        {
            entry.CursorPosition = 0;
            // For "8.00" this selects all 4 characters from position 0, so the first key typed
            // replaces the whole value.
            entry.SelectionLength = entry.Text.Length;
        }
    }

    /// <summary>
    /// The hours box takes a number only: text that is not one is put back to what it was.
    /// </summary>
    void OnHoursChanged(object sender, TextChangedEventArgs e)
    {
        // An empty value is let through so the user can clear the box before typing.
        // `double.TryParse` uses the current culture, so "8.5a" fails and the box goes back to
        // "8.5". Writing `OldTextValue` raises `TextChanged` again with text that was itself
        // accepted, so the reset does not loop.
        if (sender is Entry entry && !string.IsNullOrEmpty(e.NewTextValue) && !double.TryParse(e.NewTextValue, out _))
        {
            entry.Text = e.OldTextValue;
        }
    }

    /// <summary>
    /// Builds one allocation row of the day's list.
    /// </summary>
    /// <returns>object</returns>
    object LoadDataTemplate()
    {
        // The grid is the root of one row, and every call returns a new one.
        var grid = new Grid();
        var nameScope = new Microsoft.Maui.Controls.Internals.NameScope();
        // Each row gets its own name scope, so the names registered below do not clash between
        // rows.
        Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(grid, nameScope);

        // The page's own name scope is searched here, not the row's. The element found is used as
        // a binding source, so row controls can reach the page view model through
        // `BindingContext.` paths while their own context stays the allocation item.
        var timeSheetDetails = FindByName("vwTimeSheetDetails");

        var slAllocationDetails = new StackLayout();
        ((Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName("slAllocationDetails", slAllocationDetails);
        // The `StyleId` is set to the registered name only if it is still unset.
        if (slAllocationDetails.StyleId == null) slAllocationDetails.StyleId = "slAllocationDetails";

        var deleteLabel = new Label();
        ((Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName("lblDeleteAllocation", deleteLabel);
        if (deleteLabel.StyleId == null) deleteLabel.StyleId = "lblDeleteAllocation";

        // Every `GetTemplateResource` call throws if the key is missing, which stops the row from
        // being built.
        grid.SetValue(VisualElement.BackgroundColorProperty, GetTemplateResource("White"));
        grid.ColumnSpacing = 0;
        grid.HorizontalOptions = LayoutOptions.FillAndExpand;
        grid.RowSpacing = 0;
        // There are four auto-height rows. Row 0 holds the details and the hours, row 1 the
        // manager's hours, row 2 delete, and row 3 the separator.
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        // Column 0 takes the remaining width for text. Column 1 is a fixed 100 units for the
        // hours.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) });

        Grid.SetRow(slAllocationDetails, 0);
        Grid.SetColumn(slAllocationDetails, 0);
        slAllocationDetails.Margin = new Thickness(12, 0, 0, 0);
        slAllocationDetails.Padding = new Thickness(12, 10);
        slAllocationDetails.SetValue(VisualElement.BackgroundColorProperty, GetTemplateResource("White"));
        slAllocationDetails.HorizontalOptions = LayoutOptions.FillAndExpand;
        slAllocationDetails.Orientation = StackOrientation.Vertical;
        slAllocationDetails.Spacing = 0;
        slAllocationDetails.VerticalOptions = LayoutOptions.StartAndExpand;

        var selectAllocationTap = new TapGestureRecognizer();
        // The command comes from the page view model, and the binding path "." passes the tapped
        // allocation item as its parameter.
        selectAllocationTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectAllocationCommand", source: timeSheetDetails));
        selectAllocationTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        slAllocationDetails.GestureRecognizers.Add(selectAllocationTap);

        var departmentLabel = new Label();
        departmentLabel.HorizontalOptions = LayoutOptions.Start;
        departmentLabel.HorizontalTextAlignment = TextAlignment.Start;
        departmentLabel.SetValue(VisualElement.StyleProperty, GetTemplateResource("H5"));
        departmentLabel.SetBinding(Label.TextProperty, new Binding("DepartmentName"));
        departmentLabel.VerticalOptions = LayoutOptions.Start;
        departmentLabel.VerticalTextAlignment = TextAlignment.Start;
        slAllocationDetails.Children.Add(departmentLabel);

        var laborCategoriesLabel = new Label();
        laborCategoriesLabel.HorizontalOptions = LayoutOptions.Start;
        laborCategoriesLabel.HorizontalTextAlignment = TextAlignment.Start;
        // The line is hidden when the allocation has no labor categories.
        laborCategoriesLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasLaborCategoryItems"));
        laborCategoriesLabel.SetValue(VisualElement.StyleProperty, GetTemplateResource("Body_Regular"));
        laborCategoriesLabel.SetBinding(Label.TextProperty, new Binding("LaborCategoryItems"));
        slAllocationDetails.Children.Add(laborCategoriesLabel);
        grid.Children.Add(slAllocationDetails);

        var border = new Border();
        Grid.SetRow(border, 0);
        Grid.SetColumn(border, 1);
        border.Margin = new Thickness(0, 0, 20, 0);
        border.Padding = new Thickness(0);
        border.SetValue(VisualElement.BackgroundColorProperty, GetTemplateResource("White"));
        border.HorizontalOptions = LayoutOptions.End;
        // The entry's border and `hoursLabel` share row 0, column 1. One is bound to
        // `IsDayEditable` and the other to its inverse, so one shows when the day can be edited
        // and the other when it cannot.
        border.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsDayEditable", source: timeSheetDetails));
        border.SetValue(Border.StrokeProperty, GetTemplateResource("Gray400"));
        border.VerticalOptions = LayoutOptions.Center;
        border.WidthRequest = 80;
        border.HeightRequest = 50;

        var hoursEntry = new DralaVan.Shared.Controls.LoginEntry();
        hoursEntry.SetValue(VisualElement.BackgroundColorProperty, GetTemplateResource("White"));
        // Each row's entry is hooked to the same two page handlers, which act on whichever entry
        // is the `sender`.
        hoursEntry.Focused += OnHoursFocused;
        hoursEntry.HorizontalTextAlignment = TextAlignment.Center;
        hoursEntry.Keyboard = Keyboard.Numeric;
        hoursEntry.SetValue(VisualElement.StyleProperty, GetTemplateResource("Body_Regular"));
        hoursEntry.StyleId = "BorderGray500";
        // The two-way binding writes typed text back to `Hours`. The format "#0.00" shows 8 as
        // "8.00" and 0.5 as "0.50", where the `0` before the point forces the leading zero.
        hoursEntry.SetBinding(Entry.TextProperty, new Binding("Hours", BindingMode.TwoWay, stringFormat: "{0:#0.00}"));
        hoursEntry.TextChanged += OnHoursChanged;
        hoursEntry.VerticalOptions = LayoutOptions.FillAndExpand;
        border.Content = hoursEntry;
        grid.Children.Add(border);

        var hoursLabel = new Label();
        Grid.SetRow(hoursLabel, 0);
        Grid.SetColumn(hoursLabel, 1);
        hoursLabel.Margin = new Thickness(0, 0, 24, 0);
        hoursLabel.HorizontalOptions = LayoutOptions.End;
        hoursLabel.HorizontalTextAlignment = TextAlignment.Center;
        // `InverseBoolConverter` is fetched from resources and applied to the page's
        // `IsDayEditable`, so this read-only label shows only when the day is locked.
        hoursLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsDayEditable", converter: (IValueConverter)GetTemplateResource("InverseBoolConverter"), source: timeSheetDetails));
        hoursLabel.SetValue(VisualElement.StyleProperty, GetTemplateResource("Body_Regular"));
        hoursLabel.SetBinding(Label.TextProperty, new Binding("Hours", BindingMode.TwoWay, stringFormat: "{0:#0.00}"));
        hoursLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
        grid.Children.Add(hoursLabel);

        var managerHoursCaptionLabel = new Label();
        Grid.SetRow(managerHoursCaptionLabel, 1);
        Grid.SetColumn(managerHoursCaptionLabel, 0);
        Grid.SetColumnSpan(managerHoursCaptionLabel, 2);
        managerHoursCaptionLabel.Margin = new Thickness(0, 10, 0, 0);
        managerHoursCaptionLabel.HorizontalOptions = LayoutOptions.Start;
        managerHoursCaptionLabel.HorizontalTextAlignment = TextAlignment.Start;
        // Visibility comes from the allocation item, while the caption text comes from the page
        // view model through `vwTimeSheetDetails`.
        managerHoursCaptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasOtherHours"));
        managerHoursCaptionLabel.SetValue(VisualElement.StyleProperty, GetTemplateResource("Body_Regular"));
        managerHoursCaptionLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.ManagerHoursText", source: timeSheetDetails));
        managerHoursCaptionLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
        grid.Children.Add(managerHoursCaptionLabel);

        var otherHoursLabel = new Label();
        Grid.SetRow(otherHoursLabel, 1);
        Grid.SetColumn(otherHoursLabel, 1);
        otherHoursLabel.Margin = new Thickness(0, 10, 10, 0);
        otherHoursLabel.HorizontalOptions = LayoutOptions.End;
        otherHoursLabel.HorizontalTextAlignment = TextAlignment.Center;
        // This is shown under the same `HasOtherHours` condition as the caption, so the value and
        // its caption appear together.
        otherHoursLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasOtherHours"));
        otherHoursLabel.SetValue(VisualElement.StyleProperty, GetTemplateResource("Body_Regular"));
        otherHoursLabel.SetBinding(Label.TextProperty, new Binding("OtherHours", BindingMode.TwoWay, stringFormat: "{0:#0.00}"));
        otherHoursLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
        grid.Children.Add(otherHoursLabel);

        var deleteLayout = new StackLayout();
        // The delete row sits in column 0 only, under the details text.
        Grid.SetRow(deleteLayout, 2);
        Grid.SetColumn(deleteLayout, 0);
        deleteLayout.Margin = new Thickness(12, 0, 20, 0);
        deleteLayout.Padding = new Thickness(12, 10);
        deleteLayout.SetValue(VisualElement.BackgroundColorProperty, GetTemplateResource("White"));

        var deleteAllocationTap = new TapGestureRecognizer();
        // Like the select tap, this passes the row's allocation item to the page view model's
        // delete command.
        deleteAllocationTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeleteAllocationCommand", source: timeSheetDetails));
        deleteAllocationTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        deleteLayout.GestureRecognizers.Add(deleteAllocationTap);

        deleteLabel.AutomationId = "lblDeleteAllocation";
        deleteLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
        deleteLabel.SetValue(VisualElement.StyleProperty, GetTemplateResource("H5"));
        // The markup extension is evaluated once, with no service provider, and the result is set
        // as a plain value rather than a binding.
        deleteLabel.SetValue(Label.TextProperty, ((IMarkupExtension)new DralaVan.Modules.TimeSheet.Extensions.TranslateResourceExtension { Text = "Delete" }).ProvideValue(null));
        deleteLabel.SetValue(Label.TextColorProperty, GetTemplateResource("error-default"));
        deleteLayout.Children.Add(deleteLabel);
        grid.Children.Add(deleteLayout);

        var separator = new BoxView();
        // The separator spans both columns of the last row to divide one allocation from the next.
        Grid.SetRow(separator, 3);
        Grid.SetColumn(separator, 0);
        Grid.SetColumnSpan(separator, 2);
        separator.SetValue(VisualElement.StyleProperty, GetTemplateResource("Gray_Separator"));
        grid.Children.Add(separator);

        return grid;
    }

    /// <summary>
    /// Code-built rows cannot use `StaticResource` markup, so this method does the lookup instead:
    /// the page resources first, then the application resources.
    /// </summary>
    object GetTemplateResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        // When there is no current application, only the page resources are searched.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        // The exception names the missing key, and it fails the whole row rather than leaving a
        // control unstyled.
        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
