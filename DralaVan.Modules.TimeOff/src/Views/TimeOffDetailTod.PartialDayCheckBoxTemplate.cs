/*
 * Builds the item template for one time-off request day, stacking four views whose bindings
 * resolve by property name against that day's binding context, with only the partial-day checkbox
 * writing back to the model.
 */
using System.Reactive.Disposables;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Humanizer;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOffDetailTod : ContentPage
{
    private static DataTemplate CreateRequestDayTemplate()
    {
        // The factory lambda runs for every item rendered, so each row gets its own views rather
        // than sharing one set.
        return new DataTemplate(() =>
        {
            var dayLabel = new Label();
            dayLabel.SetBinding(Label.TextProperty, nameof(TimeOffRequestDay.DayDisplay));

            var dateLabel = new Label();
            dateLabel.SetBinding(Label.TextProperty, nameof(TimeOffRequestDay.DateDisplay));

            var partialCheckBox = new CheckBox();
            // TwoWay makes ticking the box set IsPartial on the bound day.
            partialCheckBox.SetBinding(CheckBox.IsCheckedProperty, nameof(TimeOffRequestDay.IsPartial), BindingMode.TwoWay);

            var spanLabel = new Label();
            spanLabel.SetBinding(Label.TextProperty, nameof(TimeOffRequestDay.TimeOffSpanDisplay));

            // The order of Children is the top-to-bottom order shown.
            return new VerticalStackLayout
            {
                Children =
                {
                    dayLabel,
                    dateLabel,
                    partialCheckBox,
                    spanLabel
                }
            };
        });
    }
}
