/*
 * Declares synchronous checks on file-name formats, base64url encoding of bytes and size
 * formatting.
 */
using Microsoft.Maui.Storage;

namespace DralaVan.Shared.Helpers
{
    public interface IFileFormatHelper
    {
        bool IsSupportedFileFormat(string fileName);

        bool IsSupportedImageFormat(string fileName);

        bool IsPngOrJpg(string fileName);

        string Base64UrlEncode(byte[] arg);

        string GetFileFormat(string fileName);

        /// <summary>
        /// Bytes is an int, so sizes above 2,147,483,647 can't be passed.
        /// </summary>
        string FormatSize(int Bytes);
    }
}
