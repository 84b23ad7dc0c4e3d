/*
 * Opens the device camera through MAUI's MediaPicker and returns the captured photo as a
 * FileResult.
 */
using System.Threading.Tasks;
using DralaVan.Shared.PlatformInterfaces;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Microsoft.Maui; 

namespace DralaVan.Shared.Helpers
{
    public class ImageCaptureHelper : IImageCaptureHelper
    {
        public ImageCaptureHelper()
        {
            
        }

        public async Task<FileResult> CaptureImage()
        {
            return await MediaPicker.CapturePhotoAsync();
        }
    }
}
