/*
 * Builds the recognition detail page around a view model, which the constructor binds before it
 * wires the page's lifecycle events. On load, the image carousel gets the first attached photo and
 * then follows the view model's AttachedPhotos collection through a change handler. Section
 * visibility, toolbar commands and a page-counter label are set from view-model state and carousel
 * events. On unload the collection handler is detached, so subscribing and unsubscribing pair up
 * across each load cycle.
 */
using System.Collections.Specialized;
using CommunityToolkit.Maui.Views;
using DralaVan.Modules.Reviews.ViewModels;
using DralaVan.Modules.Core.Margin;

namespace DralaVan.Modules.Recognition.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RecognitionDetailView : ContentPage
{
    public RecognitionDetailView(RecognitionDetailViewModel recognitionDetailViewModel)
    {
        InitializeComponent();
        BindingContext = recognitionDetailViewModel;
        // The handler is kept in a variable so Unloaded can remove the same delegate that Loaded
        // adds.
        NotifyCollectionChangedEventHandler attachedPhotosChanged = (_, args) =>
        {
            // An add with items puts the collection's last thumbnail at index Count - 1, so a
            // third photo goes to index 2. Any other change removes the carousel item at
            // OldStartingIndex.
            if (args.NewItems is not null && args.NewItems.Cast<AttachmentTileViewModel>().Any())
                ZallariaImagesDisplay.Add(recognitionDetailViewModel.AttachedPhotos.Last().ThumbnailSource!, recognitionDetailViewModel.AttachedPhotos.Count - 1);
            else
                ZallariaImagesDisplay.Remove(args.OldStartingIndex);
        };
        Loaded += async (_, _) =>
        {
            var firstDeliver = recognitionDetailViewModel.AttachedPhotos.FirstOrDefault();

            if (firstDeliver != null)
                ZallariaImagesDisplay.Add(firstDeliver.ThumbnailSource!, 0);

            // After the first photo is seeded, later additions and removals reach the carousel
            // only through this handler.
            recognitionDetailViewModel.AttachedPhotos.CollectionChanged += attachedPhotosChanged;

            AttachmentsCollectionBorder.IsVisible = recognitionDetailViewModel.AttachedPhotos.Any();
            // Shown only when ImagePath holds non-whitespace text.
            BasicInformationBorder.IsVisible = string.IsNullOrWhiteSpace(recognitionDetailViewModel.ImagePath).Equals(false);
            AttributionBorder.IsVisible = recognitionDetailViewModel.HasAttributions;
            InitialMessageLabel.IsVisible = string.IsNullOrWhiteSpace(recognitionDetailViewModel.InitialCalloutMessage).Equals(false);

            // Only used for Recognition Playground so we do not need to know the parent page header type reference to handle
            // this navigation.
            CancelToolbarItem.Command = new AsyncCommand(async () => await Shell.Current.Navigation.PopModalAsync(true));

            if (!recognitionDetailViewModel.ShouldShowSendButton)
                SendToolbarItem.IsEnabled = false;

            ZallariaImagesDisplay.SelectionChanged += (int? selectedItemIndex) =>
            {
                // The view-photo button shows only while the carousel reports a selected index.
                ViewPhotoButton.IsVisible = selectedItemIndex != null;
            };
            
            ZallariaImagesDisplay.CurrentPageChanged += (currentIndex) =>
            {
                CurrentPageLabel.Text = $"{currentIndex} of {ZallariaImagesDisplay.TotalItems}";
            };
            
            ZallariaImagesDisplay.TotalPagesChanged += (totalPages) =>
            {
                // A new page count resets the label to the first page, so 3 pages gives "1 of 3".
                CurrentPageLabel.Text = $"1 of {totalPages}";
            };
            
            UpdateMargins(TopMarginView, this);
        };

        Unloaded += (_, _) =>
        {
            // Without this, the view model would keep updating this page's carousel after the page
            // is unloaded.
            recognitionDetailViewModel.AttachedPhotos.CollectionChanged -= attachedPhotosChanged;
            // Prevent Pop when moving to different stack
            if (recognitionDetailViewModel.LoadedOnAttach)
                Shell.Current.Navigation.RemovePage(this);
        };
    }
}
