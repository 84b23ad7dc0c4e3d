/*
 * Gets a receipt file from the camera, the photo gallery or the file picker and turns it into
 * something the expense module can upload. Each entry point first asks for permissions where
 * needed, then applies the same gates: a non-empty file under the size limit, in an accepted
 * format. Failures show an alert or toast and return null rather than throwing. Camera photos are
 * resized per platform through GetResizedImagePath and copied into the cache directory.
 * SetReceiptBytesFromPath later reads the chosen file's bytes and logs a diagnostic line.
 */
using Microsoft.Maui.Media;
using System;
using static Microsoft.Maui.ApplicationModel.Permissions;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using Microsoft.Maui.Storage;
using System.Threading.Tasks;
using FFImageLoading;
using Microsoft.Maui.Devices;
using System.IO;
using Microsoft.Maui.ApplicationModel;
using System.Linq;
using Microsoft.Maui.Controls;
using System.Globalization;

namespace DralaVan.Modules.Expense.Helpers
{
    public class ImagePickerHelper
    {
        private readonly IAlertsHelper _alertsHelper;
        private readonly IPermissionsHelper _permissions;
        private readonly IFileFormatHelper _fileFormatHelper;
        private readonly IToast _toastHelper;

        /// <summary>
        /// Upper bound in bytes for CheckFileSize; a file must be strictly smaller than this to
        /// pass.
        /// </summary>
        private readonly long MAXFILESIZE = 4000000;

        /// <summary>
        /// Extensions accepted by PickAndShow, matched against the value returned by GetFileFormat.
        /// </summary>
        private readonly string[] SupportedFileFormats = { "pdf", "jpg", "jpeg", "png", "bmp", "heic", "heif" };

        /// <summary>
        /// All four services are resolved once here, so they must be registered before this helper
        /// is constructed.
        /// </summary>
        public ImagePickerHelper()
        {
            _alertsHelper = ResolveServiceHelper.GetService<IAlertsHelper>();
            _permissions = ResolveServiceHelper.GetService<IPermissionsHelper>();
            _fileFormatHelper = ResolveServiceHelper.GetService<IFileFormatHelper>();
            _toastHelper = ResolveServiceHelper.GetService<IToast>();
        }
        /// <summary>
        /// Returns a resized copy of a new photo stored in the cache directory, or null on no
        /// camera, denied permission or cancelled capture.
        /// </summary>
        public async Task<FileResult> CameraPicker()
        {
            // Both permissions are requested before the capture-support check, so the prompts
            // appear even on devices without a camera.
            var cameraAllowed = await _permissions.CheckAndRequestPhotoPermission("camera");
            var photoAllowed = await _permissions.CheckAndRequestPhotoPermission("photo");

            if (!MediaPicker.IsCaptureSupported)
            {
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("TitleAlertNoCamera"), TextHelper.GetText("MessageAlertNoCamera"), TextHelper.GetText("Ok"));
                return null;
            }

            // Both permissions must be granted, and only iOS and Android qualify; any other
            // platform goes to the access-denied branch even with permissions granted.
            if (cameraAllowed == PermissionStatus.Granted && DeviceInfo.Platform == DevicePlatform.iOS && photoAllowed == PermissionStatus.Granted ||
                DeviceInfo.Platform == DevicePlatform.Android && cameraAllowed == PermissionStatus.Granted && photoAllowed == PermissionStatus.Granted
            )
            {
                // The suggested title carries a UTC timestamp to the millisecond, so successive
                // captures get distinct names.
                var options = new MediaPickerOptions { Title = "receipt" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + ".jpg" };
                var LocalFilePath = string.Empty;
                // Capture runs on the main thread, and the lambda writes its result back into
                // LocalFilePath, which is read once the await completes.
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    var photo = await MediaPicker.Default.CapturePhotoAsync(options);

                    if (photo != null)
                    {
                        LocalFilePath = await GetResizedImagePath(photo, true);
                    }
                });
                // If the user cancels the capture, LocalFilePath stays empty and null is returned.
                if (string.IsNullOrEmpty(LocalFilePath))
                {
                    return null;
                }
                return new FileResult(LocalFilePath);
            }
            else
            {
                // Permissions denied
                string message = TextHelper.GetText("PermissionsNeededMessage") + " \r\n \r\n";

                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    message += TextHelper.GetText("PermissionsCameraIOSMessage");
                }
                else if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    message += TextHelper.GetText("PermissionsCameraDroidMessage");
                }

                var result = await _alertsHelper.DisplayAlertAsync(
                    TextHelper.GetText("TitleAlertAccessDenied"),
                    message,
                    TextHelper.GetText("SettingsLinkLabel"),
                    TextHelper.GetText("Cancel")
                );

                // Opens the app's system settings only when the user picks the settings button.
                if (result)
                {
                    AppInfo.ShowSettingsUI();
                }

                return null;
            }
        }


        /// <summary>
        /// Returns the picked photo unchanged, without resizing, once it passes the size and format
        /// checks. Any exception along the way becomes a null result.
        /// </summary>
        public async Task<FileResult> GalleryPicker()
        {
            try
            {
                var photoAllowed = await _permissions.CheckAndRequestPhotoPermission("photo");

                if (photoAllowed == PermissionStatus.Granted)
                {
                    await _permissions.CheckPhotoPermissions();

                    var photo = await MediaPicker.PickPhotoAsync();

                    if (photo == null)
                    {
                        return null;
                    }

                    // The size check runs before the format check, so an oversized file in an
                    // unsupported format reports the size error.
                    if (CheckFileSize(photo.OpenReadAsync().Result.Length) == false)
                    {
                        // On iOS the size error is shown as a toast, and on other platforms as a
                        // modal alert.
                        if (DeviceInfo.Platform == DevicePlatform.iOS)
                        {
                            _toastHelper.ShowToast(TextHelper.GetText("UploadFileSizeError"), false, false, false);
                        }
                        else
                        {
                            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("FileUpload"), TextHelper.GetText("UploadFileSizeError"), TextHelper.GetText("Ok"));
                        }

                        return null;
                    }

                    if (_fileFormatHelper.IsSupportedFileFormat(photo.FullPath) == false)
                    {
                        _toastHelper.ShowToast(TextHelper.GetText("InvalidPhotoFormat"), false, false, false);
                        return null;
                    }
                    return photo;
                }
                else
                {
                    // A denied photo permission shows the settings prompt and then falls through
                    // to the null return.
                    await _permissions.ShowGoToSettingsMessage_Camera_Photo();
                }

                return null;

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Lets the user pick any file through the system picker and returns it only if it passes
        /// the size and extension checks. Any exception during picking or checking yields null.
        /// </summary>
        public async Task<FileResult> PickAndShow(PickOptions options)
        {
            FileResult result;
            try
            {
                var pickResult = await FilePicker.PickAsync(options);

                if (CheckFileSize(pickResult.OpenReadAsync().Result.Length) == false)
                {
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("FileUpload"), TextHelper.GetText("UploadFileSizeError"), TextHelper.GetText("Ok"));

                    return null;
                }

                if (!SupportedFileFormats.Contains(_fileFormatHelper.GetFileFormat(pickResult.FullPath)))
                {
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("FileFormatErrorHeader"), TextHelper.GetText("InvalidFileFormat"), TextHelper.GetText("Ok"));

                    return null;
                }

                result = pickResult;
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// A zero length fails. For example, 3,999,999 passes, while 4,000,000 and anything larger
        /// fail.
        /// </summary>
        public bool CheckFileSize(long fileLength)
        {
            if (fileLength == 0)
            {
                return false;
            }
            else if (fileLength < MAXFILESIZE)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Expects fileResult to be a FileResult; a failed cast or a missing file is logged through
        /// ReportException, and the method then returns null.
        /// </summary>
        public byte[] SetReceiptBytesFromPath(bool isFromDeviceGallery, object fileResult)
        {
            var logger = ResolveServiceHelper.GetService<Shared.Logging.ILogger>();
            byte[] bytes = null;

            try
            {
                FileResult file = (FileResult)fileResult;
                if (File.Exists(file.FullPath))
                {
                    bytes = File.ReadAllBytes(file.FullPath);
                }
                else
                {
                    throw new FileNotFoundException("The specified file was not found.", file.FullPath);
                }

                // A diagnostic line is reported through ReportError after every successful read.
                // It holds the platform, local time and the IsValidImage result.
                var log = "DevicePlatform : " + DeviceInfo.Platform.ToString() + "\n" +
                          "DateTime : " + DateTime.Now.ToString() + "\n" +
                          "IsValidImage : " + IsValidImage(file.FullPath);

                logger.ReportError(log);
            }
            catch (Exception ex)
            {
                logger.ReportException(ex);
                return bytes;
            }

            return bytes;
        }

        /// <summary>
        /// Resizes the image for the current platform and writes the result under the photo's file
        /// name in the cache directory, returning that path.
        /// </summary>
        public async Task<string> GetResizedImagePath(FileResult photo, bool isCamera = false)
        {
            byte[] bytes = null;
            var imageResizeHelper = ResolveServiceHelper.GetService<IImageResizeHelper>();
            if (DeviceInfo.Current.Platform == DevicePlatform.Android)
            {
                bytes = imageResizeHelper.ResizeImageAndroid(photo.FullPath);
            }
            else if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
            {
                // On iOS, camera photos are resized from the bytes of their read stream, while
                // gallery photos are resized from their path.
                if (isCamera)
                {
                    bytes = imageResizeHelper.ResizeImageIOS(photo.OpenReadAsync().Result.ToByteArray());
                }
                else
                {
                    bytes = imageResizeHelper.ResizeImageIOS(photo.FullPath);
                }
            }

            var localFilePath = Path.Combine(FileSystem.CacheDirectory, photo.FileName);
            await using MemoryStream sourceStream = new MemoryStream(bytes);
            // The source stream is rewound before copying so all resized bytes reach the file.
            sourceStream.Seek(0, SeekOrigin.Begin);
            await using var localFileStream = File.OpenWrite(localFilePath);
            await sourceStream.CopyToAsync(localFileStream);
            localFileStream.Seek(0, SeekOrigin.Begin);
            return localFilePath;
        }

        /// <summary>
        /// Treats the file as an image when a MAUI Image can be given a non-empty stream source for
        /// it. Any exception returns false.
        /// </summary>
        private bool IsValidImage(string filePath)
        {
            using (Stream stream = File.OpenRead(filePath))
            {
                // Try to create an Image from the stream
                try
                {
                    Image image = new Image { Source = ImageSource.FromStream(() => stream) };
                    // If the image is created and its source is not empty, it's valid

                    if (image != null)
                    {
                        if (!image.Source.IsEmpty)
                        {
                            return true;
                        }
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    // An exception occurred, indicating it's not a valid image
                    if (ex.Message.Contains("not valid"))
                    {
                        Console.Write("This is not an Image.");
                    }
                    return false;
                }
            }
        }
    }
}
