/*
 * Declares registration with an app telemetry SDK by application key.
 */
namespace DralaVan.Shared.Logging
{
    public interface IAppCenterSdkHelper
    {
        public void RegisterForAppCenter(string appKey);
    }
}
