/*
 * Shows a page of immunization documents and opens a selected image in the image viewer. The
 * constructor binds the view model, hides the tab bar and broadcasts an orientation-switch
 * message. OnDisappearing sends the matching restore message. Each document template shows the
 * image and file name, and a tap on the image runs OpenImage_OnClicked. That handler fills
 * ImmunizationImage.File from a cached PNG stream when it is empty, then navigates with that file.
 */
using CommunityToolkit.Mvvm.Messaging;
using FFImageLoading;
using FFImageLoading.Maui;
using DralaVan.Helpers.ImageViewer;
using DralaVan.Modules.MyProfile.Models.Immunization;
using DralaVan.Modules.MyProfile.ViewModels;
using DralaVan.Shared.Services.Interface;

namespace DralaVan.Modules.MyProfile.Views;

public partial class ImmunizationRecords : ContentPage
{
	public ImmunizationRecords(ImmunizationViewModel vm)
	{
		BindingContext = vm;
        Shell.SetTabBarIsVisible(this, false);
        InitializeComponent();
        
        // The string token means only recipients registered under that token receive the message.
        WeakReferenceMessenger.Default.Send(new BeforeOrientationSwitchMessage(), BeforeOrientationSwitchMessage.BeforeOrientationSwitchMessageString);
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Reapplied on every appearance, not only at construction.
        Shell.SetTabBarIsVisible(this, false);
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        WeakReferenceMessenger.Default.Send(new RestoreDefaultOrientationMessage(), RestoreDefaultOrientationMessage.RestoreDefaultOrientationMessageString);
    }

    private DataTemplate CreateDocumentTemplate() => new(() =>
    {
        var openImageGesture = new TapGestureRecognizer();
        // The "." path binds the whole document as the parameter, though the handler reads the
        // view model instead.
        openImageGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        openImageGesture.Tapped += OpenImage_OnClicked;

        var documentImage = new CachedImage();
        documentImage.SetBinding(IsVisibleProperty, nameof(ImmunizationDocument.IsImageFile));
        documentImage.SetBinding(CachedImage.SourceProperty, nameof(ImmunizationDocument.FileUrl));
        documentImage.GestureRecognizers.Add(openImageGesture);

        var fileNameLabel = new Label();
        fileNameLabel.SetBinding(IsVisibleProperty, nameof(ImmunizationDocument.IsImageFile));
        fileNameLabel.SetBinding(Label.TextProperty, nameof(ImmunizationDocument.FileName));

        return new VerticalStackLayout { documentImage, fileNameLabel };
    });

    private async void OpenImage_OnClicked(object? sender, EventArgs args)
    {
        if (BindingContext is not ImmunizationViewModel viewModel)
        {
            return;
        }

        if (viewModel.ImmunizationDocuments == null || viewModel.ImmunizationDocuments.Count == 0)
        {
            return;
        }

        // Folds all documents into two flags; e.g. [{IsImageFile=false, FileUrl="x"},
        // {IsImageFile=true, FileUrl="", FileName="a"}] gives hasUrl=false, hasFile=true, so the
        // handler continues.
        var (hasUrl, hasFile) = viewModel.ImmunizationDocuments.Aggregate((false, false), (acc, b) => 
            (acc.Item1 || (b.IsImageFile && !string.IsNullOrEmpty(b.FileUrl)),
                acc.Item2 || (b.IsImageFile && b.FileName != null))
        );

        if (!hasUrl && !hasFile)
        {
            return;
        }

        // ImmunizationImage.File can be null in the scenario the immunization document
        // had a bad image file url and was failed to be set to file. 
        if (ImmunizationImage.File == null)
        {
            // Cannot throw, since passing the check above means some document has IsImageFile set.
            var immunizationDoc = viewModel.ImmunizationDocuments.First(a => a.IsImageFile);
            // Searches every document, image or not, for a URL containing ".jpeg" or ".png".
            var imageUrl = viewModel.ImmunizationDocuments.FirstOrDefault(i => i.FileUrl != null && (i.FileUrl.Contains(".jpeg") || i.FileUrl.Contains(".png")))?.FileUrl;
            if (imageUrl == null)
            {
                return;
            }
            immunizationDoc.FileUrl = imageUrl;

            using var cachedStream = await ImageService.Instance.LoadUrl(immunizationDoc.FileUrl).AsPNGStreamAsync();
            // File gets a path only when the cached stream is a FileStream; otherwise it is null.
            ImmunizationImage.File = (cachedStream as FileStream)?.Name;
        }

        // The dictionary goes to Shell navigation as the ImageViewer route's parameters.
        var imageParameters = new Dictionary<string, object>
        {
            [MimeTypes.Image] = new ImageParameters(ImmunizationImage.File)
        };
        await Shell.Current.GoToAsync(AppRoutes.ImageViewer, imageParameters);
    }
}
