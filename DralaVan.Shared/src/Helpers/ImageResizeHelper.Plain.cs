namespace DralaVan.Shared.Helpers
{
    /// <summary>
    /// The image pipeline where the Android one (ImageResizeHelper.cs) is not built: the picture's
    /// bytes as they are, without re-encoding.
    /// </summary>
    public class ImageResizeHelper : IImageResizeHelper
    {
        public byte[] ResizeImageAndroid(string path) => File.Exists(path) ? File.ReadAllBytes(path) : null;

        public byte[] ResizeImageIOS(byte[] imageData) => imageData;

        public byte[] ResizeImageIOS(string path) => File.Exists(path) ? File.ReadAllBytes(path) : null;
    }
}
