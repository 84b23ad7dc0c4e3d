/*
 * Declares biometric sign-in: an availability check, user or sender-based device authentication,
 * cancellation, and checks of whether each action's event handler is registered.
 */
namespace DralaVan.Shared.PlatformInterfaces
{
    public interface IFingerprintAuthentication
    {
        bool TouchAvailable();
        void AuthenticateUser();
        void DeviceAuthenticateUser(object sender);
        void CancelIdentify();

        bool IsAuthenticateUserActionEventHandlerRegistered();

        bool IsDeviceAuthenticateUserActionEventHandlerRegistered();
    }
}
