/*
 * Builds the dashboard page and the row template for time-off balances. The constructor resolves a
 * DashboardViewModel and sets it as the binding context, which OnAppearing then casts back to
 * start the view model's navigation work without awaiting it. CreateTimeOffBalanceTemplate
 * produces a two-column grid per item, with labels bound by name to TimeOffAccrualDetailsDisplay
 * properties. Styles are looked up by key in page resources first, then in application resources.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.Dashboard.Views;

public partial class DashboardView : ContentPage
{
    public DashboardView()
    {
        InitializeComponent();

        var viewModel = DralaVan.Shared.Helpers.ResolveServiceHelper.GetService<DashboardViewModel>();
        // OnAppearing casts BindingContext to DashboardViewModel, so it must keep holding that
        // type.
        this.BindingContext = viewModel;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();

        // The task is discarded, so appearing completes while OnNavigatedTo runs.
        _ = ((DashboardViewModel)BindingContext).OnNavigatedTo();
    }

    private DataTemplate CreateTimeOffBalanceTemplate()
    {
        // The factory runs once per displayed item, giving each item its own grid.
        return new DataTemplate(CreateTimeOffBalanceItem);
    }

    private Grid CreateTimeOffBalanceItem()
    {
        var gridTimeOffBalance = new Grid
        {
            BackgroundColor = Colors.White,
        };

        // Each grid gets a separate name scope, so registering the same name in every item causes
        // no collision.
        INameScope nameScope = new NameScope();
        NameScope.SetNameScope(gridTimeOffBalance, nameScope);
        nameScope.RegisterName("gridTimeOffBalance", gridTimeOffBalance);
        if (gridTimeOffBalance.StyleId == null)
        {
            gridTimeOffBalance.StyleId = "gridTimeOffBalance";
        }

        // The Auto column fits the benefit text, and the star column takes the remaining width,
        // where the hours label wraps.
        gridTimeOffBalance.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        gridTimeOffBalance.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        gridTimeOffBalance.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        var benefitLabel = new Label
        {
            Style = FindStyle("Body_Regular"),
        };
        Grid.SetColumn(benefitLabel, 0);
        benefitLabel.SetBinding(Label.TextProperty, nameof(TimeOffAccrualDetailsDisplay.Benefit));
        gridTimeOffBalance.Children.Add(benefitLabel);

        var availableHoursLabel = new Label
        {
            LineBreakMode = LineBreakMode.WordWrap,
            Style = FindStyle("H5"),
        };
        Grid.SetColumn(availableHoursLabel, 1);
        availableHoursLabel.SetBinding(Label.TextProperty, nameof(TimeOffAccrualDetailsDisplay.AvailableHours));
        gridTimeOffBalance.Children.Add(availableHoursLabel);

        return gridTimeOffBalance;
    }

    private Style FindStyle(string key)
    {
        // A missing key, or a value that is not a Style, yields null, which leaves the label
        // unstyled.
        if (Resources != null && Resources.TryGetValue(key, out var localValue))
        {
            return localValue as Style;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
        {
            return appValue as Style;
        }

        return null;
    }
}
