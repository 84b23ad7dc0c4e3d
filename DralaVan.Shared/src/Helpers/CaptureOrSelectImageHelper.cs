/*
 * Shows an action sheet offering camera, gallery and, when an image already exists, delete. After
 * permission checks it captures or picks a photo, resizes it for the platform through the injected
 * resize helper, and writes the bytes into the app cache directory. CaptureOrSelectImage returns
 * the cached file wrapped in a new FileResult, together with the delete flag held in
 * isConfirmDelete. GetResizedImagePath does the resizing and writing for both the camera and the
 * gallery paths. Any exception in the selection flow is logged and yields (null, false).
 */
using System;
using System.IO;
using System.Threading.Tasks;
using DralaVan.Shared.Logging;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Shared.Resources;
using Microsoft.Maui.Media;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using FFImageLoading;


namespace DralaVan.Shared.Helpers
{
    public class CaptureOrSelectImageHelper : ICaptureOrSelectImageHelper
    {
        private readonly IPermissionsHelper _permissionsHelper;
        private readonly ILogger _logger;
        private readonly IImageResizeHelper _imageResizeHelper;
        /// <summary>
        /// Holds the delete choice of the current call only: it is reset at the start of each call.
        /// </summary>
        private bool isConfirmDelete;

        /// <summary>
        /// Labels are read once per instance and compared by value with the string the action sheet
        /// returns, so they must stay identical to the entries passed in the action arrays.
        /// </summary>
        private readonly string TAKEPHOTO = ResourceHelper.GetText("Camera");
        private readonly string SELECTPHOTO = ResourceHelper.GetText("DeviceGallery");
        private readonly string DELETEPHOTO = ResourceHelper.GetText("DeletePicture");

        public CaptureOrSelectImageHelper(IPermissionsHelper permissionsHelper, ILogger logger, IImageResizeHelper imageResizeHelper)
        {
            _permissionsHelper = permissionsHelper;
            _logger = logger;
            _imageResizeHelper = imageResizeHelper;
        }

        public async Task<(FileResult, bool)> CaptureOrSelectImage(bool isImageExists)
        {
            string[] action;
            string localFilePath = string.Empty;
            FileResult photo = null;
            FileResult result = null;
            isConfirmDelete = false;

            try
            {
                string takeOrSelect;
                string selectedAction = string.Empty;

                if (isImageExists)
                {
                    action = new[] { TAKEPHOTO, SELECTPHOTO, DELETEPHOTO };

                    // When an image exists the sheet has no title. Choosing Cancel returns the
                    // cancel label, which matches none of the three labels, so selectedAction
                    // stays empty and the default case returns (null, false).
                    takeOrSelect = await Microsoft.Maui.Controls.Application.Current.MainPage.DisplayActionSheet(null, ResourceHelper.GetText("Cancel"), null, action);
                }
                else
                {
                    action = new[] { TAKEPHOTO, SELECTPHOTO };

                    takeOrSelect = await Microsoft.Maui.Controls.Application.Current.MainPage.DisplayActionSheet(ResourceHelper.GetText("UploadPictureFrom"), ResourceHelper.GetText("Cancel"), null, action);
                }

                // The three checks run independently, so if two resource texts were equal the
                // later match would win.
                if (takeOrSelect.Equals(TAKEPHOTO))
                {
                    selectedAction = "camera";
                }

                if (takeOrSelect.Equals(SELECTPHOTO))
                {
                    selectedAction = "photo";
                }

                if (takeOrSelect.Equals(DELETEPHOTO))
                {
                    selectedAction = "deletePhoto";
                }

                switch (selectedAction)
                {
                    case "camera":
                        // Both camera and photo permissions must be granted; if either is missing,
                        // a settings message is shown and the call returns (null, false).
                        var resultCamera = await _permissionsHelper.CheckAndRequestPhotoPermission("camera");
                        var resultStorageCamera = await _permissionsHelper.CheckAndRequestPhotoPermission("photo");

                        if (resultCamera == PermissionStatus.Granted && resultStorageCamera == PermissionStatus.Granted)
                        {
                            photo = null;
                            localFilePath = string.Empty;

                            // The lambda assigns photo and localFilePath through the closure, and
                            // they are read only after this await completes.
                            await MainThread.InvokeOnMainThreadAsync(async () =>
                            {
                                photo = await MediaPicker.CapturePhotoAsync();

                                if (photo != null)
                                {
                                    localFilePath = await GetResizedImagePath(photo, true);
                                }
                            });

                            // The FileResult is built before the cancel check, but if capture was
                            // cancelled the method returns (null, false) and discards it.
                            result = new FileResult(localFilePath);

                            if (photo == null)
                                return (null, false);
                        }
                        else
                        {
                            await _permissionsHelper.ShowGoToSettingsMessage_Camera_Photo();
                        }
                        break;

                    case "photo":
                        var galleryResult = await _permissionsHelper.CheckAndRequestPhotoPermission("photo");

                        if (galleryResult == PermissionStatus.Granted)
                        {
                            await _permissionsHelper.CheckPhotoPermissions();
                            photo = await MediaPicker.PickPhotoAsync();
                            localFilePath = string.Empty;
                            if (photo != null)
                            {
                                localFilePath = await GetResizedImagePath(photo);
                                // Unlike the camera path, a FileResult is built here only when a
                                // photo was actually picked.
                                result = new FileResult(localFilePath);
                            }

                            if (photo == null)
                                return (null, false);
                        }
                        else
                        {
                            await _permissionsHelper.ShowGoToSettingsMessage_Camera_Photo();
                        }
                        break;
                    case "deletePhoto":
                        // Delete returns (null, true): the caller gets no file, only the flag.
                        isConfirmDelete = true;
                        break;

                    default:
                        isConfirmDelete = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return (null, false);
            }

            return (result, isConfirmDelete);
        }

        /// <summary>
        /// On Android the image is resized from its file path. On iOS a camera photo is read
        /// through its stream into bytes, while a gallery pick is resized from its path. The
        /// resized bytes are written to the cache directory under the photo's original file name,
        /// and that path is returned.
        /// </summary>
        public async Task<string> GetResizedImagePath(FileResult photo, bool isCamera = false)
        {
            byte[] imageByteArray = null;

            if (DeviceInfo.Current.Platform == DevicePlatform.Android)
            {
                imageByteArray = _imageResizeHelper.ResizeImageAndroid(photo.FullPath);
            }
            else if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
            {
                if (isCamera)
                {
                    imageByteArray = _imageResizeHelper.ResizeImageIOS((await photo.OpenReadAsync()).ToByteArray());
                }
                else
                {
                    imageByteArray = _imageResizeHelper.ResizeImageIOS(photo.FullPath);
                }
            }

            // File.Create overwrites any existing file of the same name, so two photos sharing a
            // FileName end up at one path and the later write wins.
            var localFilePath = System.IO.Path.Combine(FileSystem.CacheDirectory, photo.FileName);
            await using MemoryStream sourceStream = new MemoryStream(imageByteArray);
            await using (FileStream localFileStream = File.Create(localFilePath))
            {
                await sourceStream.CopyToAsync(localFileStream);
                return localFilePath;
            }
        }

    }
}
