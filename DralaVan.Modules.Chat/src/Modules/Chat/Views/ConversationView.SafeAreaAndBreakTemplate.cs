using DralaVan.Modules.Chat.ViewModels;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.Settings;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using System.Runtime.CompilerServices;
using Application = Microsoft.Maui.Controls.Application;

namespace DralaVan.Modules.Chat.Views;

public partial class ConversationView : ContentPage
{
    private void SetSafeAreaPadding()
    {
        ChatEntryView.SafeAreaHeight = (double)DependencyService.Get<IGeneralSettings>()?.BottomSafeArea;
        ChatEntryView.SafeAreaPadding = new Thickness(0, 0, 0, (double)DependencyService.Get<IGeneralSettings>()?.BottomSafeArea);

        if (DependencyService.Get<IGeneralSettings>().SafeArea == null)
        {
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                ChatEntryView.SafeAreaTopPadding = 0;
                ChatEntryView.SafeAreaHeight = (double)DependencyService.Get<IGeneralSettings>()?.BottomSafeArea + 5;
            }
            else
            {
                ChatEntryView.SafeAreaTopPadding = 0;
                ChatEntryView.SafeAreaHeight = (double)DependencyService.Get<IGeneralSettings>()?.BottomSafeArea + 15;
            }
        }
        else
        {
            ChatEntryView.SafeAreaHeight = (DeviceInfo.Platform == DevicePlatform.iOS) ? 42 : 12;
            ChatEntryView.SafeAreaTopPadding = (double)DependencyService.Get<IGeneralSettings>()?.BottomSafeArea;
        }
    }

    private ViewCell CreateBreakTemplate()
    {
        var dateLabel = new Label
        {
            Margin = new Thickness(0, 2, 0, 0),
            HorizontalOptions = LayoutOptions.Center,
            Style = GetStyle("Body_Regular"),
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        dateLabel.SetBinding(Label.TextProperty, new Binding(nameof(SimpleChatItem.DisplayDate)));

        var separatorImage = new SvgCachedImage
        {
            Margin = new Thickness(0, 10, 0, 10),
            HeightRequest = 3,
            HorizontalOptions = LayoutOptions.Start,
            Source = (ImageSource)new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("punch_out"),
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 3
        };

        var timeLabel = new Label
        {
            Margin = new Thickness(0, 2, 0, 0),
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Style = GetStyle("Body_Regular"),
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        timeLabel.SetBinding(Label.TextProperty, new Binding(nameof(SimpleChatItem.DisplayTime)));

        var stack = new StackLayout
        {
            Padding = new Thickness(0, 5, 0, 10),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Orientation = StackOrientation.Horizontal
        };
        stack.Children.Add(dateLabel);
        stack.Children.Add(separatorImage);
        stack.Children.Add(timeLabel);

        var grid = new Grid
        {
            Padding = new Thickness(0, 2, 0, 2)
        };
        grid.Children.Add(stack);

        return new ViewCell { View = grid };
    }

    private Style GetStyle(string key)
    {
        if (Resources.TryGetValue(key, out var value) || (Application.Current?.Resources.TryGetValue(key, out value) ?? false))
            return value as Style;
        return null;
    }
}
