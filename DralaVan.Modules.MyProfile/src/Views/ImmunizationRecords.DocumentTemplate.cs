/*
 * Sets up the immunization records page: it binds the view model, forwards the page's appearing
 * and disappearing events to the view model's async hooks, and builds in code the template used
 * for each document item. Each item shows either the document picture or a PDF icon, plus the file
 * name. Tapping the item sends that document to the page view model's navigation command. Style
 * and colour keys are looked up in the page resources first, then in the application resources.
 */
using FFImageLoading.Cache;
using FFImageLoading.Maui;
using DralaVan.Modules.MyProfile.ViewModels;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.MyProfile.Views;

public partial class ImmunizationRecords : ContentPage
{
    public ImmunizationRecords(ImmunizationRecordsViewModel viewModel)
    {
        // The record rows list their documents with this template.
        Resources[nameof(ImmunizationDocumentTemplate)] = ImmunizationDocumentTemplate;
        // The template is stored before the markup loads, so markup that refers to it by key can
        // resolve it during loading.
        InitializeComponent();
        BindingContext = viewModel;
        Appearing += async (_, _) => await viewModel.OnAppearingAsync();
        Disappearing += async (_, _) => await viewModel.OnDisappearingAsync();
    }

    /// <summary>
    /// A new template is built on every read, and MAUI calls the factory lambda once per displayed
    /// item.
    /// </summary>
    private DataTemplate ImmunizationDocumentTemplate => new DataTemplate(() =>
    {
        var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        // The item's own binding context is the document, so the command is read through the named
        // page element instead.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NavigateToDocumentCommand", source: vwImmunizationRecords));
        // "." passes the whole bound document as the command parameter.
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

        // With caching turned off, the image is loaded from FileUrl each time the item is created.
        var documentImage = new SvgCachedImage
        {
            Margin = new Thickness(0),
            Aspect = Aspect.AspectFill,
            AutomationId = "ImmunizationImage",
            CacheDuration = TimeSpan.Zero,
            CacheType = CacheType.None,
            DownsampleToViewSize = true,
            HeightRequest = 120,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        documentImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsImageFile"));
        documentImage.SetBinding(CachedImage.SourceProperty, new Binding("FileUrl"));

        var pdfImage = new CachedImage
        {
            Margin = new Thickness(10, 35),
            Aspect = Aspect.AspectFit,
            AutomationId = "ImmunizationPdfImage",
            HeightRequest = 40,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Source = "download_pdf",
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        // The inverted binding shows the PDF icon exactly when the picture above is hidden.
        pdfImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsImageFile", converter: (IValueConverter)FindResource("InverseBoolConverter")));

        var fileNameLabel = new Label
        {
            Padding = new Thickness(10),
            Style = (Style)FindResource("H5")
        };
        fileNameLabel.SetBinding(Label.TextProperty, new Binding("FileName"));

        var layout = new StackLayout
        {
            BackgroundColor = (Color)FindResource("Gray200"),
            Spacing = 0
        };
        layout.GestureRecognizers.Add(tapGesture);
        layout.Children.Add(documentImage);
        layout.Children.Add(pdfImage);
        layout.Children.Add(fileNameLabel);

        return new Frame
        {
            Margin = new Thickness(0, 0, 0, 5),
            Padding = new Thickness(1),
            BorderColor = (Color)FindResource("Gray300"),
            HasShadow = false,
            Content = layout
        };
    });

    /// <summary>
    /// If neither the page nor the current application defines the key, the result is null.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }
}
