/*
 * Declares image resizing to bytes: iOS from bytes or a path, Android from a path.
 */
namespace DralaVan.Shared.Helpers
{
    public interface IImageResizeHelper
    {
        byte[] ResizeImageIOS(byte[] bytes);
        byte[] ResizeImageIOS(string path);
        byte[] ResizeImageAndroid(string path);
    }
}
