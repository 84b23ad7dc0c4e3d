/*
 * Lets the user choose a receipt source from an action sheet, turns the chosen file into a
 * ReceiptImage with bytes, a generated name and a date, and hands it on: camera and gallery picks
 * go to the ReceiptPreview route with Shell navigation parameters, while uploaded files reach a
 * popup through IAppUtil.NewReceiptNavData. UploadReceipt sends receipt bytes as multipart form
 * data, choosing the content type from the receipt name's extension. Services are resolved through
 * ResolveServiceHelper at call time, and the class keeps no state between calls.
 */
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace DralaVan.Modules.Expense.Helpers
{
    /// <summary>
    /// Entry points for adding a receipt: the action sheet that chooses a source, and the multipart
    /// upload to the expense service.
    /// </summary>
    public static class ReceiptsImageHelper
    {
        /// <summary>
        /// async void is needed for an event-style caller. All exceptions have to be caught inside,
        /// because none reach the caller.
        /// </summary>
        public async static void ShowOptions()
        {
            try
            {
                // The same labels are fetched again for each comparison below, so TextHelper must
                // return identical text on every call for a branch to match.
                var fileInputOptions = new string[] { TextHelper.GetText("Camera"), TextHelper.GetText("DeviceGallery"), TextHelper.GetText("UploadFile") };
                // An action that matches none of the labels falls through every branch, and the
                // method ends without doing anything.
                var action = await ResolveServiceHelper.GetService<IAlertsHelper>().DisplayActionSheetAsync(TextHelper.GetText("TitleActionSheetUploadReceipt"), TextHelper.GetText("Cancel"), fileInputOptions);

                // Actions are matched by their localized text, so each option label must differ
                // from the others and from Cancel.
                if (action == TextHelper.GetText("Cancel"))
                {
                    return;
                }
                else if (action == TextHelper.GetText("Camera"))
                {
                    var imagePicker = new ImagePickerHelper();
                    // Null means the capture was cancelled, permission was denied or no camera
                    // exists; those cases are handled inside CameraPicker, so nothing more happens
                    // here.
                    var fileResult = await imagePicker.CameraPicker();

                    if (fileResult != null)
                    {
                        // The name uses a fresh timestamp, separate from the capture title, so the
                        // two can differ. Date passes no culture, so the "/" in the format becomes
                        // the current culture's date separator. Bytes is null if the file can't be
                        // read, and UploadReceipt later treats null bytes as nothing to send.
                        var receipt = new ReceiptImage
                        {
                            IsNew = true,
                            AlbumPath = fileResult.FullPath,
                            Date = DateTime.UtcNow.ToString("MM/dd/yy"),
                            Name = "receipt" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + ".jpg",
                            Bytes = imagePicker.SetReceiptBytesFromPath(false, fileResult),
                        };

                        var navParams = new Dictionary<string, object>
                        {
                            { "NewReceipt", receipt }
                        };

                        // Camera and gallery picks go through Shell navigation, unlike uploaded
                        // files, which go to a popup.
                        await Shell.Current.GoToAsync("ReceiptPreview", navParams);
                    }
                }
                else if (action == TextHelper.GetText("UploadFile"))
                {
                    PickOptions options = new PickOptions();
                    ImagePickerHelper imagePicker = new ImagePickerHelper();
                    // Default PickOptions set no file type filter, so the size and format checks
                    // inside PickAndShow are what reject unsuitable files.
                    var fileResult = await imagePicker.PickAndShow(options);

                    if (fileResult != null)
                    {
                        // The extension is .pdf only when the path ends in "pdf" in any case, e.g.
                        // Scan.PDF gives receipt…pdf; every other file, png included, is named
                        // .jpg. UploadReceipt later picks the MIME type from this name.
                        var receipt = new ReceiptImage
                        {
                            IsNew = true,
                            AlbumPath = fileResult.FullPath,
                            Date = DateTime.UtcNow.ToString("MM/dd/yy"),
                            Name = "receipt" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + (fileResult.FullPath.EndsWith("pdf", StringComparison.OrdinalIgnoreCase) ? ".pdf" : ".jpg"),
                            Bytes = imagePicker.SetReceiptBytesFromPath(true, fileResult),
                        };

                        await NavigateNewReceipt(receipt).ConfigureAwait(false);
                    }
                }
                else if (action == TextHelper.GetText("DeviceGallery"))
                {
                    var imagePicker = new ImagePickerHelper();
                    var fileResult = await imagePicker.GalleryPicker();
                    if (fileResult != null)
                    {
                        var receipt = new ReceiptImage
                        {
                            IsNew = true,
                            AlbumPath = fileResult.FullPath,
                            Date = DateTime.UtcNow.ToString("MM/dd/yy"),
                            Name = "receipt" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + (fileResult.FullPath.EndsWith("pdf", StringComparison.OrdinalIgnoreCase) ? ".pdf" : ".jpg"),
                            Bytes = imagePicker.SetReceiptBytesFromPath(true, fileResult),
                        };

                        // Only the gallery path adds IsGalleryImage; the camera path leaves the
                        // key out entirely.
                        var navParams = new Dictionary<string, object>
                        {
                            { "NewReceipt", receipt },
                            { "IsGalleryImage", true }
                        };

                        await Shell.Current.GoToAsync("ReceiptPreview", navParams);
                    }
                }

            }
            catch (Exception e)
            {
                // Failures are only logged; the user sees no message.
                ResolveServiceHelper.GetService<ILogger>().ReportException(e);
            }
        }

        /// <summary>
        /// Hands the receipt to the popup through IAppUtil.NewReceiptNavData rather than through
        /// navigation parameters. Always completes synchronously.
        /// </summary>
        private static Task NavigateNewReceipt(ReceiptImage recipt)
        {
            try
            {
                var imagePicker = new ImagePickerHelper();
                var navParams = new Dictionary<string, object>
                                {
                                    { "SelectedReceipt", recipt },
                                    { "IsEditReceipt", false }
                                };
                // The receipt travels under the key SelectedReceipt with IsEditReceipt set to
                // false, and is stored before ShowPopup is called.
                ResolveServiceHelper.GetService<IAppUtil>().NewReceiptNavData = navParams;

                ResolveServiceHelper.GetService<IPopupService>().ShowPopup<NewReceiptViewModel>();
            }
            catch (Exception e)
            {
                ResolveServiceHelper.GetService<ILogger>().ReportException(e);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Never throws. On missing bytes it returns an empty HttpResponseMessage, which has status
        /// 200 OK by default; when the upload itself fails it returns 500 Internal Server Error, so
        /// callers see the failure by status.
        /// </summary>
        public static async Task<(HttpResponseMessage response, ReceiptImage receiptimage)> UploadReceipt(ReceiptImage receipt, int expenseId, IAuthenticatedApimClient expenseClient)
        {
            try
            {
                // A null receipt also returns here, paired with null.
                if (receipt?.Bytes == null)
                {
                    return (new HttpResponseMessage(), receipt);
                }

                var appUtils = ResolveServiceHelper.GetService<IAppUtil>();
                var fileFormatHelper = ResolveServiceHelper.GetService<IFileFormatHelper>();
                var expService = expenseClient.CreateService<IExpense>();

                var content = new MultipartFormDataContent();
                // Neither the MemoryStream nor the multipart content is disposed in this method.
                StreamContent streamContent = new StreamContent(new MemoryStream(receipt?.Bytes));

                // Png or jpg maps to image/<ext>, pdf to application/pdf, and anything else falls
                // back to the multipart type.
                string mimeType = "multipart/form-data";
                // The type becomes "image/" followed by whatever GetFileFormat returns for the
                // name, so a name ending in .jpg gives image/jpg if that helper returns "jpg".
                if (fileFormatHelper.IsPngOrJpg(receipt?.Name))
                {
                    mimeType = string.Format("image/{0}", fileFormatHelper.GetFileFormat(receipt?.Name));
                }
                else if (fileFormatHelper.GetFileFormat(receipt?.Name).Equals("pdf", StringComparison.CurrentCultureIgnoreCase))
                {
                    mimeType = "application/pdf";
                }
                // string.Format with no arguments returns mimeType unchanged.
                streamContent.Headers.ContentType = new MediaTypeHeaderValue(string.Format(mimeType));

                // The part is sent under the form field "file", with receipt.Name as its file
                // name.
                content.Add(streamContent, "file", receipt?.Name);

                // Whatever status the service returns is passed back unchanged; a non-success
                // status does not throw here.
                var uploadResult = await expService.UploadReceipts(content);

                return (uploadResult, receipt);
            }
            catch (Exception e)
            {
                ResolveServiceHelper.GetService<ILogger>().ReportException(e);
            }

            // Reached only after an exception was caught and logged.
            return (new HttpResponseMessage(HttpStatusCode.InternalServerError), receipt);
        }
    }
}
