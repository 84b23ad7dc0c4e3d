/*
 * Builds a collapsible settings section with a bindable title, a description and four visibility
 * flags that pages set or bind. Tapping the header shows or hides the expandable body and turns
 * the arrow image. A separate handler opens a privacy policy page in the browser. The browser and
 * web view services come from the shared service provider when the control is built, after
 * InitializeComponent creates the named elements the constructor uses.
 */
using FFImageLoading.Maui;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using IWebView = DralaVan.Shared.PlatformInterfaces.IWebView;
using DralaVan.Shared.Extensions;

namespace DralaVan.Modules.Settings.Views;

public partial class AccordionLayout : ContentView
{

    /// <summary>
    /// Title and Description default to an empty string rather than null, so bindings and code that
    /// read them get an empty string until a page sets a value.
    /// </summary>
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(
        nameof(Title), typeof(string), typeof(AccordionLayout), string.Empty, BindingMode.OneWay, null, null, (bindable, oldValue, newValue) => ((AccordionLayout)bindable).Title = (string)newValue);

    public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(
        nameof(Description), typeof(string), typeof(AccordionLayout), string.Empty, BindingMode.OneWay, null, null, (bindable, oldValue, newValue) => ((AccordionLayout)bindable).Description = (string)newValue);

    /// <summary>
    /// All flags default to false, so each button or link stays hidden until a page sets it.
    /// </summary>
    public static readonly BindableProperty IsEULAVisibleProperty = BindableProperty.Create(
        nameof(IsEULAVisible), typeof(bool), typeof(AccordionLayout), default(bool), BindingMode.OneWay, null, null, (bindable, oldValue, newValue) => ((AccordionLayout)bindable).IsEULAVisible = (bool)newValue);

    public static readonly BindableProperty IsPrivacyPolicyButtonVisibleProperty = BindableProperty.Create(
        nameof(IsPrivacyPolicyButtonVisible), typeof(bool), typeof(AccordionLayout), default(bool), BindingMode.OneWay, null, null, (bindable, oldValue, newValue) => ((AccordionLayout)bindable).IsPrivacyPolicyButtonVisible = (bool)newValue);

   public static readonly BindableProperty IsSubmitFeedbackLinkVisibleProperty = BindableProperty.Create(
        nameof(IsSubmitFeedbackLinkVisible), typeof(bool), typeof(AccordionLayout), default(bool), BindingMode.OneWay, null, null, (bindable, oldValue, newValue) => ((AccordionLayout)bindable).IsSubmitFeedbackLinkVisible = (bool)newValue);

    public static readonly BindableProperty IsAppStoreLinkVisibleProperty = BindableProperty.Create(
        nameof(IsAppStoreLinkVisible), typeof(bool), typeof(AccordionLayout), default(bool), BindingMode.OneWay, null, null, (bindable, oldValue, newValue) => ((AccordionLayout)bindable).IsAppStoreLinkVisible = (bool)newValue);

    /// <summary>
    /// These properties only wrap GetValue and SetValue, so setting them in code and setting them
    /// through a binding both use the same bindable store.
    /// </summary>
    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }
    public string Description
    {
        get => (string)GetValue(DescriptionProperty);
        set => SetValue(DescriptionProperty, value);
    }
    public bool IsEULAVisible
    {
        get => (bool)GetValue(IsEULAVisibleProperty);
        set => SetValue(IsEULAVisibleProperty, value);
    }
    public bool IsPrivacyPolicyButtonVisible
    {
        get => (bool)GetValue(IsPrivacyPolicyButtonVisibleProperty);
        set => SetValue(IsPrivacyPolicyButtonVisibleProperty, value);
    }
    public bool IsSubmitFeedbackLinkVisible
    {
        get => (bool)GetValue(IsSubmitFeedbackLinkVisibleProperty);
        set => SetValue(IsSubmitFeedbackLinkVisibleProperty, value);
    }
    public bool IsAppStoreLinkVisible
    {
        get => (bool)GetValue(IsAppStoreLinkVisibleProperty);
        set => SetValue(IsAppStoreLinkVisibleProperty, value);
    }

    /// <summary>
    /// Both fields are resolved once per instance in the constructor and never reassigned.
    /// </summary>
    private readonly IBrowser _browser;
    private readonly IWebView _webView;

    public AccordionLayout()
    {
        // This call must come first because it creates ExpandLayout and HeaderLayout, which the
        // tap setup below reads.
        InitializeComponent();

        // GetService returns null when the type is not registered, and NavigateToPrivacyPolicy
        // then fails on _browser.
        _browser = ResolveServiceHelper.Services.GetService<IBrowser>();
        _webView = ResolveServiceHelper.Services.GetService<IWebView>();

        var headerTapGesture = new TapGestureRecognizer();

        headerTapGesture.Tapped += (s, e) =>
        {
            // The check reads visibility before the toggle at the end. An open section is about to
            // collapse, so its arrow turns to 90 degrees, and a closed one turns to 270. RotateTo
            // sets an absolute angle, so taps alternate between these two values instead of adding
            // up. The header's second child must be an Image, or the as-cast yields null and the
            // call throws.
            if (ExpandLayout.IsVisible)
            {
                (HeaderLayout.Children[1] as Image).RotateTo(90);
            }
            else
            {
                (HeaderLayout.Children[1] as Image).RotateTo(270);
            }

            // RotateTo is not awaited, so the body shows or hides at once while the arrow is still
            // animating.
            ExpandLayout.IsVisible = !ExpandLayout.IsVisible;
        };

        // Tapping anywhere in the header grid, title or arrow, toggles the section.
        HeaderLayout.GestureRecognizers.Add(headerTapGesture);
    }

    /// <summary>
    /// Its (object, EventArgs) signature lets it serve as a UI event handler, such as a click
    /// handler.
    /// </summary>
    private void NavigateToPrivacyPolicy(object sender, EventArgs args)
    {
        // OpenAsync is not awaited, so any failure to open the browser goes unobserved.
        _browser.OpenAsync(uri: "http://www.payrollapp.example/privacy-policy");
    }
}
