/*
 * Declares asynchronous permission checks: three return bool, one returns a MAUI PermissionStatus
 * for a permission named by a string, and one shows a settings message.
 */
using Microsoft.Maui.ApplicationModel;
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface IPermissionsHelper
    {
        Task<bool> CheckCameraPermissions();

        Task<bool> CheckPhotoPermissions();

        Task<bool> CheckLocationPermissions();

        Task<PermissionStatus> CheckAndRequestPhotoPermission(string permissionType);

        Task ShowGoToSettingsMessage_Camera_Photo();
    }
}
