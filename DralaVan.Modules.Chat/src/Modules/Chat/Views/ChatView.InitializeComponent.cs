/*
 * Builds the chat page's view tree in code. A header sits above a retry/loading panel, shown while
 * HasActiveChatsData is false, and a pull-to-refresh list of Channels, shown while it is true.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Chat.Extensions;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Chat.Views
{
    public partial class ChatView : ContentPage
    {
        /// <summary>
        /// Both attributes tell nullable analysis that vwChat and lvChat are non-null once this
        /// returns.
        /// </summary>
        [MemberNotNull("vwChat")]
        [MemberNotNull("lvChat")]
        private void InitializeComponent()
        {
            vwChat = this;
            SetValue(BackgroundColorProperty, GetStaticResource("bg-subtle"));
            Shell.SetNavBarIsVisible(this, false);
            Shell.SetTabBarIsVisible(this, true);
            StyleId = "vwChat";

            var slMainContent = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var pageHeader = new PageHeader();
            pageHeader.SetValue(PageHeader.IconNameProperty, "add");
            pageHeader.SetValue(PageHeader.PageTitleProperty, Translate("Chat"));
            slMainContent.Children.Add(pageHeader);

            var slMainBody = new StackLayout
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Fill,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            slMainBody.SetValue(BackgroundColorProperty, GetStaticResource("bg-subtle"));

            var slNoChatsData = new StackLayout
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Fill,
                Spacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            slNoChatsData.SetValue(BackgroundColorProperty, GetStaticResource("bg-subtle"));
            slNoChatsData.SetBinding(IsVisibleProperty, new Binding("HasActiveChatsData", converter: (IValueConverter)GetStaticResource("InverseBoolConverter")));

            var retryLoadingView = new RetryLoadingView
            {
                AutomationId = "RefreshObj"
            };
            retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("ChatsLoadingError"));
            retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingChats"));
            retryLoadingView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("NoActiveChatsHeader"));
            retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("NoActiveChatsDetail"));
            retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
            slNoChatsData.Children.Add(retryLoadingView);
            slMainBody.Children.Add(slNoChatsData);

            var slChats = new StackLayout
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Fill,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            slChats.SetBinding(IsVisibleProperty, new Binding("HasActiveChatsData"));

            var slActiveChats = new StackLayout
            {
                AutomationId = "slActiveChats",
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            slActiveChats.SetBinding(IsVisibleProperty, new Binding("HasActiveChatsData"));

            lvChat = new ListView
            {
                StyleId = "lvChat",
                AutomationId = "lvChat",
                HasUnevenRows = true,
                IsPullToRefreshEnabled = true,
                SeparatorColor = Colors.Transparent,
                SeparatorVisibility = SeparatorVisibility.None,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never
            };
            AutomationProperties.SetIsInAccessibleTree(lvChat, false);
            lvChat.SetValue(BackgroundColorProperty, GetStaticResource("bg-surface"));
            lvChat.SetBinding(ListView.IsRefreshingProperty, new Binding("IsRefreshing"));
            lvChat.SetBinding(ListView.ItemsSourceProperty, new Binding("Channels"));
            lvChat.SetBinding(ListView.RefreshCommandProperty, new Binding("RefreshCommand"));

            var listItemTemplate = new DataTemplate();
            var templateLoader = new ChannelItemTemplate();
            templateLoader.parentValues = new object[] { listItemTemplate, lvChat, slActiveChats, slChats, slMainBody, slMainContent, this };
            templateLoader.root = this;
            listItemTemplate.LoadTemplate = templateLoader.LoadDataTemplate;
            lvChat.ItemTemplate = listItemTemplate;

            slActiveChats.Children.Add(lvChat);
            slChats.Children.Add(slActiveChats);
            slMainBody.Children.Add(slChats);
            slMainContent.Children.Add(slMainBody);
            Content = slMainContent;
        }

        private object GetStaticResource(string key)
        {
            // Page resources win over application resources; a key found in neither yields null.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }

        private static object Translate(string key)
        {
            return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
        }
    }
}
