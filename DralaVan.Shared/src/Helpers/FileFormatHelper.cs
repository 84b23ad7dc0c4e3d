namespace DralaVan.Shared.Helpers
{
    /// <summary>
    /// File name checks for uploads: the extension decides the format (case-insensitive).
    /// </summary>
    public class FileFormatHelper : IFileFormatHelper
    {
        static readonly string[] SupportedFileFormats = { "pdf", "jpg", "jpeg", "png", "bmp", "heic", "heif" };
        static readonly string[] SupportedImageFormats = { "jpg", "jpeg", "png", "bmp", "heic", "heif" };

        /// <summary>The extension without its dot, lower case: "Photo.JPG" gives "jpg"; no extension gives "".</summary>
        public string GetFileFormat(string fileName)
        {
            var extension = Path.GetExtension(fileName ?? string.Empty);
            return string.IsNullOrEmpty(extension) ? string.Empty : extension.TrimStart('.').ToLowerInvariant();
        }

        public bool IsSupportedFileFormat(string fileName) => SupportedFileFormats.Contains(GetFileFormat(fileName));

        public bool IsSupportedImageFormat(string fileName) => SupportedImageFormats.Contains(GetFileFormat(fileName));

        public bool IsPngOrJpg(string fileName) => GetFileFormat(fileName) is "png" or "jpg" or "jpeg";

        /// <summary>Base64 with the URL-safe alphabet and no padding.</summary>
        public string Base64UrlEncode(byte[] arg)
        {
            return Convert.ToBase64String(arg).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>A byte count in the largest whole unit: 512 gives "512 B", 2048 gives "2 KB", 1572864 gives "1.5 MB".</summary>
        public string FormatSize(int Bytes)
        {
            string[] units = { "B", "KB", "MB", "GB" };
            double size = Bytes;
            var unit = 0;
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return $"{size.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture)} {units[unit]}";
        }
    }
}
