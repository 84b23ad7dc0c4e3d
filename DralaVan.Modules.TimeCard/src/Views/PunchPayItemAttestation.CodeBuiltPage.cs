/*
 * Builds the pay-item attestation page in code and binds its controls to properties and commands
 * on the page's BindingContext. A header sits above a scroll area that holds two alternating
 * panels. The retry/loading view shows while HasData is false. The attestation content shows when
 * HasData is true and holds a Yes/No last-punch question and a question list templated per item.
 * Below the scroll area, a no-pay-item checkbox and Cancel/Submit buttons bind to view-model
 * commands. Static helpers resolve translations, application resources and SVG image sources.
 */
using System.Runtime.CompilerServices;
using FFImageLoading.Maui;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.TimeCard.Extensions;
using TranslateResourceExtension = DralaVan.Modules.TimeCard.Extensions.TranslateResourceExtension;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.ViewModels;
using iOSPage = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;

namespace DralaVan.Modules.TimeCard.Views;

public partial class PunchPayItemAttestation : ContentPage
{
    public PunchPayItemAttestation()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Registers the page and two child layouts in the name scope so they can be looked up by name,
    /// then also keeps them in fields.
    /// </summary>
    private void InitializeComponent()
    {
        var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);
        nameScope.RegisterName("vwPunchPayItemAttestation", this);

        SetValue(iOSPage.UseSafeAreaProperty, true);
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, false);
        StyleId = "vwPunchPayItemAttestation";

        var root = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        var header = new PageHeader();
        header.SetValue(PageHeader.PageTitleProperty, Translate("CreatePunch"));
        root.Children.Add(header);

        var scrollView = new ScrollView
        {
            BackgroundColor = (Color)Resource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };

        var createPunchLayout = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "slCreatePunch",
            BackgroundColor = (Color)Resource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        var noDataLayout = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "slHasData",
            BackgroundColor = (Color)Resource("Gray100"),
            HorizontalOptions = LayoutOptions.Fill,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        noDataLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasData", converter: (IValueConverter)Resource("InverseBoolConverter")));

        var retryLoadingView = new RetryLoadingView
        {
            AutomationId = "RefreshObj"
        };
        retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("PunchPayAttestationRefreshError"));
        retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingPunchPayAttestation"));
        retryLoadingView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("PunchPayAttestationNotAvailableHeader"));
        retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("PunchPayAttestationNotAvailableDetail"));
        retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, "RefreshObj");
        noDataLayout.Children.Add(retryLoadingView);
        createPunchLayout.Children.Add(noDataLayout);

        var attestationLayout = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "stkPunchPayItemAttestation",
            BackgroundColor = (Color)Resource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        attestationLayout.SetBinding(VisualElement.IsVisibleProperty, "HasData");

        var lastPunchQuestionLabel = new Label
        {
            Padding = new Thickness(24, 20),
            AutomationId = "lblLastPunchOfTheDayQuestion",
            Style = (Style)Resource("H4")
        };
        lastPunchQuestionLabel.SetBinding(VisualElement.IsVisibleProperty, "IsLastPunchOfTheDayQuestionVisible");
        lastPunchQuestionLabel.SetBinding(Label.TextProperty, "LastPunchOfTheDayQuestion");
        attestationLayout.Children.Add(lastPunchQuestionLabel);

        var yesAndNoLayout = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "slYesAndNo",
            Spacing = 10
        };
        yesAndNoLayout.SetBinding(VisualElement.IsVisibleProperty, "IsLastPunchOfTheDayQuestionVisible");
        yesAndNoLayout.Children.Add(CreateAnswerGrid("gridNoRadioButton", "No", "noRadioButtonImage", "radiobutton_unchecked", "radiobutton_checked", "lblNo", "AlertNo"));
        yesAndNoLayout.Children.Add(CreateAnswerGrid("gdYesRadioButton", "Yes", "yesRadioButtonImage", "radiobutton_checked", "radiobutton_unchecked", "lblYes", "AlertYes"));
        attestationLayout.Children.Add(yesAndNoLayout);

        var questions = new StackLayout
        {
            Margin = new Thickness(24, 24, 24, 0),
            AutomationId = "stkAttestationQuesions",
            BackgroundColor = (Color)Resource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 20,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        nameScope.RegisterName("stkAttestationQuesions", questions);
        if (questions.StyleId == null)
        {
            questions.StyleId = "stkAttestationQuesions";
        }
        questions.SetBinding(BindableLayout.ItemsSourceProperty, "PunchPayItemAttestation");
        questions.SetBinding(VisualElement.IsVisibleProperty, "HasPunchPayItemAttestation");
        var questionTemplateLoader = new QuestionTemplateLoader { root = this };
        BindableLayout.SetItemTemplate(questions, new DataTemplate(questionTemplateLoader.LoadDataTemplate));
        attestationLayout.Children.Add(questions);

        createPunchLayout.Children.Add(attestationLayout);
        scrollView.Content = createPunchLayout;
        root.Children.Add(scrollView);

        var actionsLayout = new StackLayout
        {
            Margin = new Thickness(24, 10),
            AutomationId = "slAttestationActions",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 20,
            VerticalOptions = LayoutOptions.End
        };
        actionsLayout.SetBinding(VisualElement.IsVisibleProperty, "HasData");

        var noPayItemLayout = new StackLayout
        {
            AutomationId = "slAttestationNoPayItemCheck",
            Orientation = StackOrientation.Horizontal
        };
        noPayItemLayout.SetBinding(VisualElement.IsVisibleProperty, "HasNoPayItemRecorded");

        var checkLayout = new StackLayout();
        nameScope.RegisterName("slCheck", checkLayout);
        if (checkLayout.StyleId == null)
        {
            checkLayout.StyleId = "slCheck";
        }

        var checkImage = new SvgCachedImage
        {
            HeightRequest = 24,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Start,
            WidthRequest = 24
        };
        checkImage.Triggers.Add(ImageTrigger("IsChecked", "true", "checkbox_checked"));
        checkImage.Triggers.Add(ImageTrigger("IsChecked", "false", "checkbox_unchecked"));
        var checkTap = new TapGestureRecognizer();
        checkTap.SetBinding(TapGestureRecognizer.CommandProperty, "NoPayItemTappedCommand");
        checkImage.GestureRecognizers.Add(checkTap);
        checkLayout.Children.Add(checkImage);
        noPayItemLayout.Children.Add(checkLayout);

        var noPayItemLabel = new Label
        {
            Style = (Style)Resource("Body_Regular")
        };
        noPayItemLabel.SetValue(Label.TextProperty, Translate("NoPayItemsRecorded"));
        noPayItemLayout.Children.Add(noPayItemLabel);
        actionsLayout.Children.Add(noPayItemLayout);

        var buttonsLayout = new StackLayout
        {
            AutomationId = "slAttestationActionBtn",
            Orientation = StackOrientation.Horizontal
        };

        var cancelButton = new Button
        {
            AutomationId = "btnCancel",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Style = (Style)Resource("SecondaryButton")
        };
        cancelButton.SetBinding(Button.CommandProperty, "GoBackCommand");
        cancelButton.SetValue(Button.TextProperty, Translate("Cancel"));
        buttonsLayout.Children.Add(cancelButton);

        var submitButton = new Button
        {
            AutomationId = "btnSubmit",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Style = (Style)Resource("PrimaryButton")
        };
        submitButton.SetBinding(Button.CommandProperty, "SubmitCommand");
        submitButton.SetValue(Button.TextProperty, Translate("Submit"));
        buttonsLayout.Children.Add(submitButton);

        actionsLayout.Children.Add(buttonsLayout);
        root.Children.Add(actionsLayout);

        vwPunchPayItemAttestation = this;
        stkAttestationQuesions = questions;
        slCheck = checkLayout;

        Content = new ContentView
        {
            Content = root
        };
    }

    /// <summary>
    /// Builds one radio-style answer row. The checked and unchecked images are swapped between the
    /// two calls, so IsLastPunchOfTheDay true shows Yes selected and No cleared, and false shows
    /// the reverse.
    /// </summary>
    private static Grid CreateAnswerGrid(string automationId, string answer, string imageAutomationId, string imageWhenLastPunch, string imageWhenNotLastPunch, string labelAutomationId, string textKey)
    {
        var grid = new Grid
        {
            Padding = new Thickness(24, 0, 10, 0),
            AutomationId = automationId,
            BackgroundColor = (Color)Resource("White"),
            ColumnSpacing = 10,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            RowSpacing = 10,
            VerticalOptions = LayoutOptions.FillAndExpand,
            RowDefinitions = { new RowDefinition(new GridLength(25)) },
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(20)),
                new ColumnDefinition(GridLength.Auto)
            }
        };

        var tap = new TapGestureRecognizer
        {
            CommandParameter = answer,
            NumberOfTapsRequired = 1
        };
        // Tapping anywhere in the row sends "Yes" or "No" to UpdateAnswerCommand.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, "UpdateAnswerCommand");
        grid.GestureRecognizers.Add(tap);

        var image = new SvgCachedImage
        {
            AutomationId = imageAutomationId
        };
        // Stays as the source until one of the two triggers below matches.
        image.SetValue(CachedImage.SourceProperty, Svg("radiobutton_unchecked"));
        image.Triggers.Add(ImageTrigger("IsLastPunchOfTheDay", "true", imageWhenLastPunch));
        image.Triggers.Add(ImageTrigger("IsLastPunchOfTheDay", "false", imageWhenNotLastPunch));
        grid.Add(image, 0, 0);

        var label = new Label
        {
            AutomationId = labelAutomationId,
            Style = (Style)Resource("Body_Regular"),
            VerticalTextAlignment = TextAlignment.Center
        };
        label.SetValue(Label.TextProperty, Translate(textKey));
        grid.Add(label, 1, 0);

        return grid;
    }

    private static DataTrigger ImageTrigger(string path, string value, string image) =>
        new DataTrigger(typeof(SvgCachedImage))
        {
            Binding = new Binding(path),
            Value = value,
            Setters = { new Setter { Property = CachedImage.SourceProperty, Value = Svg(image) } }
        };

    private static object Translate(string key) =>
        ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);

    /// <summary>
    /// Returns null when the key is absent, so the casts at the call sites yield null.
    /// </summary>
    private static object Resource(string key) =>
        Application.Current.Resources.TryGetValue(key, out var value) ? value : null;

    /// <summary>
    /// Converts an image name to an image source through FFImageLoading's converter, as used for
    /// the radio and checkbox images.
    /// </summary>
    private static object Svg(string name) =>
        new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString(name);
}
