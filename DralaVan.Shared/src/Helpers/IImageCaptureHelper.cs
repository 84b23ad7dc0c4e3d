/*
 * Captures an image asynchronously and returns it as a MAUI FileResult.
 */
using Microsoft.Maui.Storage;
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface IImageCaptureHelper
    {
        Task<FileResult> CaptureImage();
    }
}
