/*
 * Builds a chat conversation page in code with four parts: a header whose back and action buttons
 * run view-model commands, a first-chat panel showing the contact's photo or initials, a message
 * list whose rows come from a template selector, and a limited-length input. The bound view model
 * drives visibility, text and items. Taps on the list send an empty input message through the
 * messenger, and a photo that fails to load switches the contact to initials.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using Newtonsoft.Json.Linq;
using DralaVan.Modules.Chat.ViewModels;
using DralaVan.Shared;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Services;
using DralaVan.Shared.Models.Chat;
using DralaVan.Modules.Chat.Helpers;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Xaml;
using FFImageLoading.Maui;
using FFImageLoading.Transformations;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Chat.Views;

public partial class ConversationView : ContentPage
{
    private ConversationView vwConversation;
    private StackLayout slBack;
    private new Label Title;
    private StackLayout slclearIcon;
    private SvgCachedImage kabobIcon;
    private Microsoft.Maui.Controls.ListView ConversationsList;
    private StackLayout slChatEntryView;
    private ChatInputView ChatEntryView;

    public ConversationView()
    {
        InitializeComponent();
    }

    public ConversationView(ConversationViewModel viewModel) : this()
    {
        BindingContext = viewModel;
    }

    /// <summary>A photo that fails to load gives way to the initials.</summary>
    private void Image_Not_Loaded(object sender, CachedImageEvents.ErrorEventArgs e)
    {
        // The sender's binding context decides which contact failed: a list row's author or the
        // page's contact; any other context changes nothing.
        var contact = (sender as BindableObject)?.BindingContext switch
        {
            SimpleChatItem item => item.Author,
            ConversationViewModel viewModel => viewModel.Contact,
            _ => null
        };
        if (contact != null)
            contact.IsPhotoUrlAvailable = false;
    }

    /// <summary>A touch on the list or a message puts the keyboard away.</summary>
    private void List_Tapped(object sender, TappedEventArgs e)
    {
        WeakReferenceMessenger.Default.Send(new DralaVan.Shared.Messages.ChatInputViewMessage(string.Empty));
    }

    private void Message_Tapped(object sender, ItemTappedEventArgs e)
    {
        List_Tapped(sender, null);
    }

    /// <summary>
    /// Templates are put in Resources before the layout is built, so that GetResource can find the
    /// selector for ConversationsList.
    /// </summary>
    private void InitializeComponent()
    {
        vwConversation = this;

        var resources = new ResourceDictionary();
        Resources = resources;

        var loadMoreTemplate = CreateLoadMoreTemplate();
        resources.Add("LoadMoreTemplate", loadMoreTemplate);
        var breakTemplate = new DataTemplate(CreateBreakTemplate);
        resources.Add("BreakTemplate", breakTemplate);
        var outgoingTemplate = CreateOutgoingTemplate();
        resources.Add("OutgoingTemplate", outgoingTemplate);
        var incomingTemplate = new DataTemplate(CreateIncomingTemplate);
        resources.Add("IncomingTemplate", incomingTemplate);

        var chatItemTemplateSelector = new CustomChatItemTemplateSelector
        {
            BreakTemplate = breakTemplate,
            IncomingTemplate = incomingTemplate,
            LoadPreviousTemplate = loadMoreTemplate,
            OutgoingTemplate = outgoingTemplate
        };
        resources.Add("ChatItemTemplateSelector", chatItemTemplateSelector);

        On<iOS>().SetUseSafeArea(true);
        AutomationId = "vwConversation";
        Microsoft.Maui.Controls.Shell.SetNavBarIsVisible(this, false);

        var mainLayout = new Grid
        {
            Padding = new Thickness(0),
            AutomationId = "mainLayout",
            ColumnSpacing = 0,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            RowSpacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto)
            }
        };
        mainLayout.SetValue(BackgroundColorProperty, GetResource("bg-surface"));

        // Page header
        var gridPageHeader = new Grid
        {
            Padding = new Thickness(0, 0, 5, 0),
            AutomationId = "gridPageHeader",
            ColumnSpacing = 0,
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(10, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(80, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(10, GridUnitType.Star))
            },
            RowDefinitions =
            {
                new RowDefinition(new GridLength(48))
            }
        };
        Grid.SetRow(gridPageHeader, 0);

        slBack = new StackLayout
        {
            Padding = new Thickness(0, 5, 0, 5),
            AutomationId = "slBack",
            HorizontalOptions = LayoutOptions.Fill,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(slBack, 0);
        Grid.SetColumn(slBack, 0);
        slBack.SetBinding(IsVisibleProperty, "HasBackButton");
        var backTap = new TapGestureRecognizer();
        backTap.SetBinding(TapGestureRecognizer.CommandProperty, "GoBackCommand");
        slBack.GestureRecognizers.Add(backTap);
        var btnBack = new SvgCachedImage
        {
            Aspect = Aspect.AspectFit,
            AutomationId = "btnBack",
            HeightRequest = 15,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 9
        };
        btnBack.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_left"));
        slBack.Children.Add(btnBack);
        gridPageHeader.Children.Add(slBack);

        var titleLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(titleLayout, 0);
        Grid.SetColumn(titleLayout, 1);
        Title = new Label
        {
            AutomationId = "pageTitle",
            HorizontalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.TailTruncation,
            VerticalOptions = LayoutOptions.Center
        };
        Title.SetValue(StyleProperty, GetResource("H4"));
        Title.SetBinding(Label.TextProperty, "PageHeader");
        titleLayout.Children.Add(Title);
        gridPageHeader.Children.Add(titleLayout);

        slclearIcon = new StackLayout
        {
            Padding = new Thickness(5),
            AutomationId = "slclearIcon",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(slclearIcon, 0);
        Grid.SetColumn(slclearIcon, 2);
        var headerActionTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        headerActionTap.SetBinding(TapGestureRecognizer.CommandProperty, "HeaderActionCommand");
        slclearIcon.GestureRecognizers.Add(headerActionTap);
        kabobIcon = new SvgCachedImage
        {
            Aspect = Aspect.AspectFit,
            AutomationId = "kabobIcon",
            HeightRequest = 20,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 20
        };
        kabobIcon.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("ico_kabob"));
        slclearIcon.Children.Add(kabobIcon);
        gridPageHeader.Children.Add(slclearIcon);
        mainLayout.Children.Add(gridPageHeader);

        var headerSeparator = new BoxView();
        Grid.SetRow(headerSeparator, 1);
        headerSeparator.SetValue(StyleProperty, GetResource("Gray_Separator"));
        mainLayout.Children.Add(headerSeparator);

        // Conversation area
        var conversationLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(conversationLayout, 4);

        var firstTimeChatLayout = new StackLayout
        {
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Spacing = 0,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        firstTimeChatLayout.SetValue(BackgroundColorProperty, GetResource("bg-surface"));
        firstTimeChatLayout.SetBinding(IsVisibleProperty, new Binding("BindingContext.FirsttimeChat", source: this));

        var sendMessageTo = new Label
        {
            Margin = new Thickness(0, 0, 0, 20),
            AutomationId = "sendMessageTo",
            HorizontalOptions = LayoutOptions.CenterAndExpand
        };
        sendMessageTo.SetValue(StyleProperty, GetResource("Body_Regular"));
        sendMessageTo.SetValue(Label.TextProperty, ((IMarkupExtension)new DralaVan.Modules.Chat.Extensions.TranslateResourceExtension { Text = "SendMessageTo" }).ProvideValue(null));
        firstTimeChatLayout.Children.Add(sendMessageTo);

        var profileImage = new CachedImage
        {
            Aspect = Aspect.AspectFit,
            AutomationId = "profileImage",
            BitmapOptimizations = true,
            DownsampleHeight = 60,
            DownsampleToViewSize = true,
            DownsampleWidth = 60,
            HeightRequest = 60,
            HorizontalOptions = LayoutOptions.Center,
            RetryCount = 0,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 60
        };
        profileImage.Error += Image_Not_Loaded;
        profileImage.SetBinding(IsVisibleProperty, new Binding("BindingContext.Contact.IsPhotoUrlAvailable", source: this));
        profileImage.SetBinding(CachedImage.SourceProperty, new Binding("BindingContext.Contact.PhotoUrl", source: this));
        profileImage.Transformations.Add(new CircleTransformation
        {
            BorderHexColor = "#DFE1E5",
            BorderSize = 15
        });
        firstTimeChatLayout.Children.Add(profileImage);

        var initialsImage = new Frame
        {
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            AutomationId = "initialsImage",
            CornerRadius = 30,
            HasShadow = false,
            HeightRequest = 60,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 60
        };
        initialsImage.SetBinding(BackgroundColorProperty, new Binding("BindingContext.Contact.NameInitialsColor", source: this));
        initialsImage.SetBinding(IsVisibleProperty, new Binding("BindingContext.Contact.IsPhotoUrlAvailable", converter: (IValueConverter)GetResource("InverseBoolConverter"), source: this));
        var initials = new Label
        {
            AutomationId = "initials",
            HorizontalOptions = LayoutOptions.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center
        };
        initials.SetValue(StyleProperty, GetResource("H3"));
        initials.SetBinding(Label.TextProperty, new Binding("BindingContext.Contact.NameInitials", source: this));
        initials.SetValue(Label.TextColorProperty, GetResource("fg-on-accent"));
        initialsImage.Content = initials;
        firstTimeChatLayout.Children.Add(initialsImage);

        var contactName = new Label
        {
            Margin = new Thickness(0, 10, 0, 5),
            AutomationId = "contactName",
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center
        };
        contactName.SetValue(StyleProperty, GetResource("H1"));
        contactName.SetBinding(Label.TextProperty, new Binding("BindingContext.Contact.Name", source: this));
        firstTimeChatLayout.Children.Add(contactName);

        var jobTitle = new Label
        {
            AutomationId = "jobTitle",
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center
        };
        jobTitle.SetValue(StyleProperty, GetResource("H5"));
        jobTitle.SetBinding(Label.TextProperty, new Binding("BindingContext.Contact.JobTitle", source: this));
        firstTimeChatLayout.Children.Add(jobTitle);
        conversationLayout.Children.Add(firstTimeChatLayout);

        var messagesLayout = new StackLayout
        {
            Padding = new Thickness(0),
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        messagesLayout.SetValue(BackgroundColorProperty, GetResource("bg-subtle"));
        messagesLayout.SetBinding(IsVisibleProperty, new Binding("BindingContext.FirsttimeChat", converter: (IValueConverter)GetResource("InverseBoolConverter"), source: this));
        var listTap = new TapGestureRecognizer();
        listTap.Tapped += List_Tapped;
        messagesLayout.GestureRecognizers.Add(listTap);

        ConversationsList = new Microsoft.Maui.Controls.ListView(ListViewCachingStrategy.RecycleElement)
        {
            Margin = new Thickness(0),
            AutomationId = "ConversationsList",
            HasUnevenRows = true,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        ConversationsList.SetValue(BackgroundColorProperty, GetResource("White"));
        ConversationsList.ItemTapped += Message_Tapped;
        ConversationsList.ItemTemplate = (DataTemplate)GetResource("ChatItemTemplateSelector");
        ConversationsList.SetBinding(Microsoft.Maui.Controls.ListView.ItemsSourceProperty, "Items");
        ConversationsList.SelectionMode = ListViewSelectionMode.None;
        ConversationsList.SeparatorColor = Colors.Transparent;
        ConversationsList.SeparatorVisibility = SeparatorVisibility.None;
        ConversationsList.VerticalOptions = LayoutOptions.FillAndExpand;
        ConversationsList.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
        messagesLayout.Children.Add(ConversationsList);
        conversationLayout.Children.Add(messagesLayout);
        mainLayout.Children.Add(conversationLayout);

        // Message input
        slChatEntryView = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(slChatEntryView, 5);
        slChatEntryView.SetValue(BackgroundColorProperty, GetResource("White"));

        var entrySeparator = new BoxView
        {
            Margin = new Thickness(0, 0, 0, 3),
            HeightRequest = 2
        };
        entrySeparator.SetValue(StyleProperty, GetResource("Gray_Separator"));
        slChatEntryView.Children.Add(entrySeparator);

        ChatEntryView = new ChatInputView
        {
            AutomationId = "ChatEntryView"
        };
        ChatEntryView.SetValue(ChatInputView.MaxLengthLimitProperty, 150);
        ChatEntryView.PlaceHolderName = (string)((IMarkupExtension)new DralaVan.Shared.Extensions.TranslateResourceExtension { Text = "ChatInputPlaceholder" }).ProvideValue(null);
        slChatEntryView.Children.Add(ChatEntryView);
        mainLayout.Children.Add(slChatEntryView);

        Content = mainLayout;
    }

    private object GetResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        // Falls back to application-wide resources. If neither dictionary holds the key, the
        // result is null.
        Microsoft.Maui.Controls.Application.Current?.Resources.TryGetValue(key, out value);
        return value;
    }
}
