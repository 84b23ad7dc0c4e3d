/*
 * Handles a selection in an immunization image picker. When the chosen document is backed by a
 * file image, it asks for add permission through NotificationHelper. Inside the permission
 * callback it rebinds the carousel to find which immunization the image belongs to. If permission
 * is not granted, the picker is reset, and a not-permitted popup is shown for Denied or
 * OpenSettings. If permission is granted, a document that is not yet uploaded is swapped for a
 * newly added image.
 */
using DralaVan.Modules.MyProfile.Constants;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Modules.MyProfile.Models.Immunization;
using DralaVan.Modules.MyProfile.Resources.Localization;
using DralaVan.Modules.MyProfile.Views.TemplateSelectors;
using DralaVan.Shared.Models;
using DralaVan.Shared.Security;
using DralaVan.Shared.Services;

namespace DralaVan.Modules.MyProfile.Views;

public partial class ImmunizationRecords : ContentPage
{
    private async void OnImageSelected(object sender, SelectionChangedEventArgs e)
    {
        // Only an ImmunizationDocument whose image is a FileImageSource with a non-null File goes
        // on; an empty or other selection returns here.
        if (!(e.CurrentSelection.FirstOrDefault() is ImmunizationDocument
            {
                ImageSource: FileImageSource { File: not null } source
            } immunazationDocument))
        {
            return;
        }
        // This is set only inside the callback, so it stays null if the callback never runs or
        // exits early, which ends the method below.
        PersonImmunization? currentImmunization = null;
        PermissionStatus? permissionStatus = await NotificationHelper.TakeActionBasedOnPermissions(RegularPermissions.Add, () =>
        {
            if (BindingContext is not ImmunizationRecordsViewModel viewModel)
            {
                return;
            }
            if (CarouselImages.BindingContext == null)
            {
                viewModel.SelectedImagesText = "";
                return;
            }
            // Pairs the selected document, flagged as not uploaded, with the immunization that was
            // bound to the carousel before.
            var tempBindingContext = ((immunazationDocument, false), CarouselImages.BindingContext as PersonImmunization);
            CarouselImages.BindingContext = null;
            CarouselImages.BindingContext = tempBindingContext;
            var test = CarouselImages.BindingContext as ((ImmunizationDocument imageSource, bool uploaded) newDocument,
                PersonImmunization? immunizationModel)?;
            // If the bound source no longer matches or no immunization was bound, the
            // selected-images text is cleared and nothing is recorded.
            if (test?.newDocument.imageSource.ImageSource != source || test?.immunizationModel == null)
            {
                viewModel.SelectedImagesText = "";
                return;
            }
            currentImmunization = test?.immunizationModel;
        });
        switch (permissionStatus)
        {
            case PermissionStatus.Denied:
                if (ImagePicker.SelectedIndex >= 0)
                {
                    ImagePicker.SelectedIndex = 0;
                }
                await Navigation.PushPopupAsync(new PersonPhotoNotPermitted(true));
                break;

            case PermissionStatus.OpenSettings:
                await Navigation.PushPopupAsync(new PersonPhotoNotPermitted(false));
                if (ImagePicker.SelectedIndex >= 0)
                {
                    ImagePicker.SelectedIndex = 0;
                }
                break;
        }
        // Also resets the picker for statuses other than Denied and OpenSettings, including a null
        // status.
        if (permissionStatus != PermissionStatus.Granted && ImagePicker.SelectedIndex >= 0)
        {
            ImagePicker.SelectedIndex = 0;
        }

        if (immunazationDocument.Uploaded || permissionStatus != PermissionStatus.Granted ||
            currentImmunization?.Images == null)
        {
            return;
        }
        // FindIndex compares with ==, and -1 means the document is not in the list, so nothing is
        // replaced.
        var index = currentImmunization.Images.FindIndex(x => x == immunazationDocument);
        if (index == -1)
        {
            return;
        }
        currentImmunization.Images.RemoveAt(index);
        currentImmunization.AddImage(source, Translations.Current);
        // Images is reassigned to a copy holding all of its entries.
        var newList = currentImmunization.Images.GetRange(0, currentImmunization.Images.Count);
        currentImmunization.Images = newList;
    }
}
