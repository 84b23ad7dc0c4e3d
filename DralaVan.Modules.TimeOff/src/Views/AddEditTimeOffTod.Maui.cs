/*
 * Builds a MAUI page whose days list gets its item template from code instead of markup, then
 * binds the page to its view model and initializes it. The template shows each TimeOffRequestDay
 * as a row of two labels, day and date, above a separator. Styles are looked up in the page's
 * resources first and then in the application's.
 */
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models;

namespace DralaVan.Modules.TimeOff.Views;

public partial class AddEditTimeOffTod : ContentPage
{
    public AddEditTimeOffTod(AddEditTimeOffTodViewModel viewModel)
    {
        InitializeComponent();
        // The template is attached before BindingContext is assigned, so it is already in place
        // when the binding context arrives.
        BindableLayout.SetItemTemplate(slTimeOffDays, CreateDayItemTemplate());
        BindingContext = viewModel;
        viewModel.Initialize();
    }

    private DataTemplate CreateDayItemTemplate()
    {
        // The factory runs once for each rendered item, so each day gets its own set of views.
        return new DataTemplate(() =>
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

            var dayRow = new StackLayout
            {
                Margin = new Thickness(20, 8, 24, 16),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center
            };

            // The "as Style" cast yields null when the key is missing or holds a non-Style value,
            // so the label keeps its default look.
            var lblDayDisplay = new Label
            {
                AutomationId = "lblDayDisplay",
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                Style = FindResource("H4") as Style,
                VerticalTextAlignment = TextAlignment.Center
            };
            AutomationProperties.SetIsInAccessibleTree(lblDayDisplay, true);
            // Binding paths resolve against each item's BindingContext, which is expected to be a
            // TimeOffRequestDay.
            lblDayDisplay.SetBinding(Label.TextProperty, new Binding(nameof(TimeOffRequestDay.DayDisplay)));
            dayRow.Children.Add(lblDayDisplay);

            var lblDateDisplay = new Label
            {
                AutomationId = "lblDateDisplay",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Style = FindResource("H4") as Style,
                VerticalTextAlignment = TextAlignment.Center
            };
            AutomationProperties.SetIsInAccessibleTree(lblDateDisplay, true);
            lblDateDisplay.SetBinding(Label.TextProperty, new Binding(nameof(TimeOffRequestDay.DateDisplay)));
            dayRow.Children.Add(lblDateDisplay);

            dayItem.Children.Add(dayRow);

            var separator = new BoxView
            {
                Style = FindResource("Gray_Separator") as Style
            };
            dayItem.Children.Add(separator);

            return dayItem;
        });
    }

    /// <summary>
    /// A page-level resource wins over an application resource with the same key; null is returned
    /// when neither has it.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
