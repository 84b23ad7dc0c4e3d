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
    private readonly TimeSheetDetailsViewModel _viewModel;

    public TimeSheetDetails(TimeSheetDetailsViewModel viewModel)
    {
        InitializeComponent();
        lstAllocations.ItemTemplate = new DataTemplate(LoadDataTemplate);
        BindingContext = _viewModel = viewModel;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _viewModel.OnNavigatedTo();
    }

    /// <summary>
    /// Selects the hours shown, so what the user types replaces them.
    /// </summary>
    void OnHoursFocused(object sender, FocusEventArgs e)
    {
        if (sender is Entry entry && !string.IsNullOrEmpty(entry.Text))
        {
            entry.CursorPosition = 0;
            entry.SelectionLength = entry.Text.Length;
        }
    }

    /// <summary>
    /// The hours box takes a number only: text that is not one is put back to what it was.
    /// </summary>
    void OnHoursChanged(object sender, TextChangedEventArgs e)
    {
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
        // Builds one allocation row as a four-row, two-column grid. Row 0 holds the names and
        // hours, row 1 the other hours, row 2 the delete action and row 3 the separator.
        var grid2 = new Grid();
        // The row gets its own name scope, so the names registered below can repeat in every row
        // without clashing.
        var nameScope = new Microsoft.Maui.Controls.Internals.NameScope();
        Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(grid2, nameScope);

        // The page element is looked up once per row. The bindings to page commands and flags use
        // it as their source, because the row's own binding context is the allocation item.
        var timeSheetDetails = FindByName("vwTimeSheetDetails");

        var slAllocationDetails = new StackLayout();
        ((Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName("slAllocationDetails", slAllocationDetails);
        if (slAllocationDetails.StyleId == null) slAllocationDetails.StyleId = "slAllocationDetails";

        // The delete label is created and named here but configured further down. Its name and
        // StyleId are set before the rest of the row exists.
        var label_5 = new Label();
        ((Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName("lblDeleteAllocation", label_5);
        if (label_5.StyleId == null) label_5.StyleId = "lblDeleteAllocation";

        grid2.SetValue(VisualElement.BackgroundColorProperty, GetTemplateResource("White"));
        grid2.ColumnSpacing = 0;
        grid2.HorizontalOptions = LayoutOptions.FillAndExpand;
        grid2.RowSpacing = 0;
        grid2.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid2.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid2.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid2.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid2.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        // The fixed 100-unit second column holds the 80-wide hours box plus its 20 right margin.
        grid2.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) });

        Grid.SetRow(slAllocationDetails, 0);
        Grid.SetColumn(slAllocationDetails, 0);
        slAllocationDetails.Margin = new Thickness(12, 0, 0, 0);
        slAllocationDetails.Padding = new Thickness(12, 10);
        slAllocationDetails.SetValue(VisualElement.BackgroundColorProperty, GetTemplateResource("White"));
        slAllocationDetails.HorizontalOptions = LayoutOptions.FillAndExpand;
        slAllocationDetails.Orientation = StackOrientation.Vertical;
        slAllocationDetails.Spacing = 0;
        slAllocationDetails.VerticalOptions = LayoutOptions.StartAndExpand;

        var tapGestureRecognizer_2 = new TapGestureRecognizer();
        // The command comes from the page's view model. The allocation item itself is passed as
        // the parameter.
        tapGestureRecognizer_2.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectAllocationCommand", source: timeSheetDetails));
        tapGestureRecognizer_2.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        slAllocationDetails.GestureRecognizers.Add(tapGestureRecognizer_2);

        var label_2 = new Label();
        label_2.HorizontalOptions = LayoutOptions.Start;
        label_2.HorizontalTextAlignment = TextAlignment.Start;
        label_2.SetValue(VisualElement.StyleProperty, GetTemplateResource("H5"));
        label_2.SetBinding(Label.TextProperty, new Binding("DepartmentName"));
        label_2.VerticalOptions = LayoutOptions.Start;
        label_2.VerticalTextAlignment = TextAlignment.Start;
        slAllocationDetails.Children.Add(label_2);

        var label_3 = new Label();
        label_3.HorizontalOptions = LayoutOptions.Start;
        label_3.HorizontalTextAlignment = TextAlignment.Start;
        label_3.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasLaborCategoryItems"));
        label_3.SetValue(VisualElement.StyleProperty, GetTemplateResource("Body_Regular"));
        label_3.SetBinding(Label.TextProperty, new Binding("LaborCategoryItems"));
        slAllocationDetails.Children.Add(label_3);
        grid2.Children.Add(slAllocationDetails);

        var border = new Border();
        Grid.SetRow(border, 0);
        Grid.SetColumn(border, 1);
        border.Margin = new Thickness(0, 0, 20, 0);
        border.Padding = new Thickness(0);
        border.SetValue(VisualElement.BackgroundColorProperty, GetTemplateResource("White"));
        border.HorizontalOptions = LayoutOptions.End;
        // The editable hours box and the read-only hours label share row 0, column 1. They are
        // shown on opposite values of IsDayEditable, so only one is visible at a time.
        border.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsDayEditable", source: timeSheetDetails));
        border.SetValue(Border.StrokeProperty, GetTemplateResource("Gray400"));
        border.VerticalOptions = LayoutOptions.Center;
        border.WidthRequest = 80;
        border.HeightRequest = 50;

        var aLLOCATIONBADGE = new DralaVan.Shared.Controls.LoginEntry();
        aLLOCATIONBADGE.SetValue(VisualElement.BackgroundColorProperty, GetTemplateResource("White"));
        // The hours entry carries focus and text-change handlers, so user edits pass through page
        // code as well as through the two-way binding.
        aLLOCATIONBADGE.Focused += OnHoursFocused;
        aLLOCATIONBADGE.HorizontalTextAlignment = TextAlignment.Center;
        aLLOCATIONBADGE.Keyboard = Keyboard.Numeric;
        aLLOCATIONBADGE.SetValue(VisualElement.StyleProperty, GetTemplateResource("Body_Regular"));
        aLLOCATIONBADGE.StyleId = "BorderGray500";
        // The "#0.00" format always shows two decimals and at least one integer digit, so 7.5
        // displays as "7.50" and 0.25 as "0.25".
        aLLOCATIONBADGE.SetBinding(Entry.TextProperty, new Binding("Hours", BindingMode.TwoWay, stringFormat: "{0:#0.00}"));
        aLLOCATIONBADGE.TextChanged += OnHoursChanged;
        aLLOCATIONBADGE.VerticalOptions = LayoutOptions.FillAndExpand;
        border.Content = aLLOCATIONBADGE;
        grid2.Children.Add(border);

        var label = new Label();
        Grid.SetRow(label, 0);
        Grid.SetColumn(label, 1);
        label.Margin = new Thickness(0, 0, 24, 0);
        label.HorizontalOptions = LayoutOptions.End;
        label.HorizontalTextAlignment = TextAlignment.Center;
        // InverseBoolConverter flips IsDayEditable, which makes this label visible only when the
        // day is locked.
        label.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsDayEditable", converter: (IValueConverter)GetTemplateResource("InverseBoolConverter"), source: timeSheetDetails));
        label.SetValue(VisualElement.StyleProperty, GetTemplateResource("Body_Regular"));
        // The binding is declared two-way like the entry's, but a Label never writes back to the
        // source.
        label.SetBinding(Label.TextProperty, new Binding("Hours", BindingMode.TwoWay, stringFormat: "{0:#0.00}"));
        label.VerticalOptions = LayoutOptions.CenterAndExpand;
        grid2.Children.Add(label);

        var label_4 = new Label();
        Grid.SetRow(label_4, 1);
        Grid.SetColumn(label_4, 0);
        Grid.SetColumnSpan(label_4, 2);
        label_4.Margin = new Thickness(0, 10, 0, 0);
        label_4.HorizontalOptions = LayoutOptions.Start;
        label_4.HorizontalTextAlignment = TextAlignment.Start;
        // The manager-hours caption and its value both depend on the item's HasOtherHours, so they
        // appear and disappear together.
        label_4.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasOtherHours"));
        label_4.SetValue(VisualElement.StyleProperty, GetTemplateResource("Body_Regular"));
        // The caption text comes from the page's view model and is the same for every row. Only
        // the amount beside it is per item.
        label_4.SetBinding(Label.TextProperty, new Binding("BindingContext.ManagerHoursText", source: timeSheetDetails));
        label_4.VerticalOptions = LayoutOptions.CenterAndExpand;
        grid2.Children.Add(label_4);

        var label_6 = new Label();
        Grid.SetRow(label_6, 1);
        Grid.SetColumn(label_6, 1);
        label_6.Margin = new Thickness(0, 10, 10, 0);
        label_6.HorizontalOptions = LayoutOptions.End;
        label_6.HorizontalTextAlignment = TextAlignment.Center;
        label_6.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasOtherHours"));
        label_6.SetValue(VisualElement.StyleProperty, GetTemplateResource("Body_Regular"));
        label_6.SetBinding(Label.TextProperty, new Binding("OtherHours", BindingMode.TwoWay, stringFormat: "{0:#0.00}"));
        label_6.VerticalOptions = LayoutOptions.CenterAndExpand;
        grid2.Children.Add(label_6);

        var slAllocationDetails_2 = new StackLayout();
        Grid.SetRow(slAllocationDetails_2, 2);
        Grid.SetColumn(slAllocationDetails_2, 0);
        slAllocationDetails_2.Margin = new Thickness(12, 0, 20, 0);
        slAllocationDetails_2.Padding = new Thickness(12, 10);
        slAllocationDetails_2.SetValue(VisualElement.BackgroundColorProperty, GetTemplateResource("White"));

        var tapGestureRecognizer_3 = new TapGestureRecognizer();
        tapGestureRecognizer_3.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeleteAllocationCommand", source: timeSheetDetails));
        tapGestureRecognizer_3.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        slAllocationDetails_2.GestureRecognizers.Add(tapGestureRecognizer_3);

        label_5.AutomationId = "lblDeleteAllocation";
        label_5.HorizontalOptions = LayoutOptions.StartAndExpand;
        label_5.SetValue(VisualElement.StyleProperty, GetTemplateResource("H5"));
        // The text is resolved once, when the row is built, through the translate extension with a
        // null service provider. It does not update if the language changes later.
        label_5.SetValue(Label.TextProperty, ((IMarkupExtension)new DralaVan.Modules.TimeSheet.Extensions.TranslateResourceExtension { Text = "Delete" }).ProvideValue(null));
        label_5.SetValue(Label.TextColorProperty, GetTemplateResource("error-default"));
        slAllocationDetails_2.Children.Add(label_5);
        grid2.Children.Add(slAllocationDetails_2);

        var boxView = new BoxView();
        Grid.SetRow(boxView, 3);
        Grid.SetColumn(boxView, 0);
        Grid.SetColumnSpan(boxView, 2);
        boxView.SetValue(VisualElement.StyleProperty, GetTemplateResource("Gray_Separator"));
        grid2.Children.Add(boxView);

        return grid2;
    }

    /// <summary>
    /// Looks a key up in the page resources first, then in the application resources. A key missing
    /// from both throws KeyNotFoundException, so a mistyped style or color name fails when the row
    /// is built, not later.
    /// </summary>
    object GetTemplateResource(string key)
    {
        // Page-level resources take priority, so a page can override an application-wide key of
        // the same name.
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
