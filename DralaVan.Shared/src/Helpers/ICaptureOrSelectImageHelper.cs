/*
 * Declares image capture or selection, told whether an image exists, returning the file and an
 * adminRequired flag.
 */
using System.Threading.Tasks;
using Microsoft.Maui.Storage;

namespace DralaVan.Shared.Helpers
{
    public interface ICaptureOrSelectImageHelper
	{
		Task<(FileResult file, bool adminRequired)> CaptureOrSelectImage(bool imageExists);
	}
}
