/*
 * Builds in code the row template for a list of punches. Each row is a three-column grid: a
 * start-time box, an end-time box and a settings icon. Both time boxes come from one shared
 * builder. It binds the label text to a given property path, greys the text when the value is
 * "00:00", and attaches the given tap handler. The settings icon is shown according to
 * IsAddOrDeletePunchAllow, and tapping it runs a command found through vmUniqueBulkPunches,
 * passing the row's own item.
 */
using System;
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class CreateUniqueBulkPunches : ContentPage
{
    /// <summary>
    /// A single static converter shared by every row, used to turn the "settings" and "clock" names
    /// into image sources.
    /// </summary>
    private static readonly FFImageLoading.Maui.ImageSourceConverter SvgSourceConverter = new FFImageLoading.Maui.ImageSourceConverter();

    /// <summary>
    /// The factory lambda runs for each row that is created, so every row gets its own controls,
    /// while the bindings resolve against that row's item.
    /// </summary>
    private DataTemplate CreatePunchRowTemplate()
    {
        return new DataTemplate(() =>
        {
            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            // Columns split 4.5 : 4.5 : 1, so on a 300-unit-wide row each time box gets 135 units
            // and the icon column gets 30.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4.5, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4.5, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });

            // The start item passes false for itemTappable, so only its inner frame has a tap
            // recognizer.
            var startItem = CreateTimeListItem(0, "slTimeListItem", "slDayListItem",
                nameof(PayPeriodHours.StartHourString), "imgStartClock", ChangeTimePickerFocus, false);
            grid.Children.Add(startItem);

            // Passing true means the outer stack around the end frame also gets a recognizer with
            // the same handler. The same name is used for styleId and automationId.
            var endItem = CreateTimeListItem(1, "slEndTimeListItem", "slEndTimeListItem",
                nameof(PayPeriodHours.EndHourString), "imgClock", ChangeEndTimePickerFocus, true);
            grid.Children.Add(endItem);

            var settingsImage = new SvgCachedImage
            {
                StyleId = "imgSettings",
                Margin = new Thickness(0d, 5d, 0d, 0d),
                AutomationId = "imgSettings",
                HeightRequest = 15d,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 15d
            };
            Grid.SetRow(settingsImage, 0);
            Grid.SetColumn(settingsImage, 2);
            settingsImage.SetBinding(VisualElement.IsVisibleProperty, nameof(PayPeriodHours.IsAddOrDeletePunchAllow));
            // The source is set once rather than bound, so every row shows the same icon.
            settingsImage.SetValue(CachedImage.SourceProperty, SvgSourceConverter.ConvertFromInvariantString("settings"));

            var settingsTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The source is vmUniqueBulkPunches because the row's own BindingContext is the item.
            // The path then reaches through that element's BindingContext to find the command.
            settingsTap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.AddOrDeletePunchRowCommand", source: vmUniqueBulkPunches));
            // Binding to "." passes the whole row item as the parameter, so the command knows
            // which row was tapped.
            settingsTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            settingsImage.GestureRecognizers.Add(settingsTap);
            grid.Children.Add(settingsImage);

            return new StackLayout { Children = { grid } };
        });
    }

    /// <summary>
    /// Builds one time box placed in the given grid column. hourPath is the binding path for the
    /// label text, clockId names the clock icon, and tapped is attached to the frame and, when
    /// itemTappable is true, to the outer stack as well.
    /// </summary>
    private StackLayout CreateTimeListItem(int column, string styleId, string automationId, string hourPath,
        string clockId, EventHandler<TappedEventArgs> tapped, bool itemTappable)
    {
        var timeLabel = new Label
        {
            AutomationId = "lblTimeData",
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Style = FindResource("Body_Regular") as Style,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        timeLabel.SetBinding(Label.TextProperty, hourPath);

        // When the bound value equals "00:00", the trigger applies the "fg-subtle" colour. The
        // label returns to its style colour once the value changes.
        var emptyTimeTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding(hourPath),
            Value = "00:00"
        };
        emptyTimeTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("fg-subtle") });
        timeLabel.Triggers.Add(emptyTimeTrigger);

        var clockImage = new SvgCachedImage
        {
            StyleId = clockId,
            AutomationId = clockId,
            HeightRequest = 15d,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 15d
        };
        clockImage.SetValue(CachedImage.SourceProperty, SvgSourceConverter.ConvertFromInvariantString("clock"));

        var frame = new Frame
        {
            Margin = new Thickness(0d, 0d, 5d, 0d),
            Padding = new Thickness(16d, 12d, 16d, 12d),
            HasShadow = false,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Content = new StackLayout
            {
                AutomationId = "slTimeData",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Children = { timeLabel, clockImage }
            }
        };
        // Colours are looked up by resource key through FindResource.
        frame.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
        frame.SetValue(Microsoft.Maui.Controls.Frame.BorderColorProperty, FindResource("Gray500"));
        var frameTap = new TapGestureRecognizer();
        // The caller's handler is attached directly, so one handler serves every row.
        frameTap.Tapped += tapped;
        frame.GestureRecognizers.Add(frameTap);

        var timeItem = new StackLayout
        {
            AutomationId = "slTimeItem",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Fill,
            Children = { frame }
        };

        var listItem = new StackLayout
        {
            StyleId = styleId,
            Padding = new Thickness(0d, 10d, 0d, 0d),
            AutomationId = automationId,
            BackgroundColor = Colors.White,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = 0d,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Children = { timeItem }
        };
        // The row and column are set here, so the caller only has to add the result to the grid.
        Grid.SetRow(listItem, 0);
        Grid.SetColumn(listItem, column);

        if (itemTappable)
        {
            var itemTap = new TapGestureRecognizer();
            itemTap.Tapped += tapped;
            listItem.GestureRecognizers.Add(itemTap);
        }

        return listItem;
    }
}
