using DralaVan.Modules.Expense.Models;
using DralaVan.Shared.Config;
using Telerik.Maui.Controls.PdfViewer;

namespace DralaVan.Modules.Expense.Helpers
{
    /// <summary>
    /// Receipt images and PDFs: stored ones are read from their blob URL with the SAS token that the
    /// expense dashboard fetched; new ones (not yet uploaded) from their bytes.
    /// </summary>
    public static class ImageHelper
    {
        private static IAppSettings _appSettings;

        public static void InitializeAppSetting(IAppSettings appSettings)
        {
            _appSettings = appSettings;
        }

        /// <summary>The URL with the stored SAS token appended as its query.</summary>
        private static string WithSAS(string url, string sasToken = null)
        {
            var token = sasToken ?? _appSettings?.ExpenseSASToken;
            if (string.IsNullOrWhiteSpace(url) || string.IsNullOrWhiteSpace(token))
                return url;
            return url + (url.Contains('?') ? "&" : "?") + token.TrimStart('?');
        }

        /// <summary>
        /// The receipt's image in the given size: from its bytes when it has them, else from the
        /// URL of that size (falling back to the original). sasToken overrides the stored token.
        /// </summary>
        public static ImageSource GetReceiptSource(ReceiptImage receipt, ReceiptImage.Size size, string sasToken = null)
        {
            if (receipt == null)
                return null;
            if (receipt.Bytes != null)
            {
                var bytes = receipt.Bytes;
                return ImageSource.FromStream(() => new MemoryStream(bytes));
            }
            var url = size switch
            {
                ReceiptImage.Size.Small => receipt.Small,
                ReceiptImage.Size.Large => receipt.Large,
                _ => receipt.Original
            };
            url = string.IsNullOrWhiteSpace(url) ? receipt.Original : url;
            return string.IsNullOrWhiteSpace(url) ? null : ImageSource.FromUri(new Uri(WithSAS(url, sasToken)));
        }

        /// <summary>A stored PDF receipt as the PDF viewer's source.</summary>
        public static DocumentSource ReceiptPdfWithSAS(string url)
        {
            return string.IsNullOrWhiteSpace(url) ? null : new UriDocumentSource(new Uri(WithSAS(url)));
        }

        /// <summary>The bytes of a stored receipt (null when it cannot be read).</summary>
        public static async Task<byte[]> GetReceiptSourceBytes(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return null;
            try
            {
                using var client = new HttpClient();
                return await client.GetByteArrayAsync(WithSAS(url));
            }
            catch (HttpRequestException)
            {
                return null;
            }
        }
    }
}
