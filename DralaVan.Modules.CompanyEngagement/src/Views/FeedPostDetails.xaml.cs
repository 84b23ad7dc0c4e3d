/*
 * Fills the photo elements of a post-details page from the view model's selected post. Each method
 * walks a chain of nullable properties, and only when the data exists does it load the image
 * through SetPhotoFromUrl and make the element visible; otherwise the element keeps its current
 * visibility.
 */
using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views
{
    public partial class FeedPostDetails : ContentPage
    {
        private void SetByUserPhoto()
        {
            // A null view model, post or flag makes the whole test false, so nothing is shown.
            if (ViewModel?.SelectedPost?.IsPhotoUrlAvailable ?? false)
            {
                SetPhotoFromUrl(ByUserPhoto, ViewModel.SelectedPost.CreatedByPhotoUrl);
                ByUserPhoto.IsVisible = true;
            }
        }

        private void SetRecognitionAwardedToPhoto()
        {                        
            if (ViewModel?.SelectedPost?.RecognitionAdditionalDetails?.AwardedTo?.IsPhotoUrlAvailable ?? false)
            {
                // The appended query string asks for the image at 128 by 128.
                SetPhotoFromUrl(RecognitionAwardedToPhoto, ViewModel.SelectedPost.RecognitionAdditionalDetails.AwardedTo.PhotoUrl + "?width=128&height=128");
                RecognitionAwardedToPhoto.IsVisible = true;
            }
            else
            if (ViewModel?.SelectedPost?.RecognitionAdditionalDetails?.AwardedTo != null)
            {
                RecognitionAwardedToPhotoName.BackgroundColor = ViewModel.SelectedPost.NameInitialsColor;
                RecognitionAwardedToPhotoName.Text = ViewModel.SelectedPost.NameInitials;

                RecognitionAwardedToPhotoName.IsVisible = true;
            }
        }

        private void SetRecognitionBadgePhoto()
        {
            // Only null is excluded here, so an empty badge URL still reaches SetPhotoFromUrl.
            if (ViewModel?.SelectedPost?.RecognitionAdditionalDetails?.BadgeUrl != null)
            {
                SetPhotoFromUrl(RecognitionBadgePhoto, ViewModel.SelectedPost.RecognitionAdditionalDetails.BadgeUrl);

                RecognitionBadgePhoto.IsVisible = true;
            }
        }       
    }
}
