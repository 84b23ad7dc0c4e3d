/*
 * Contract for starting the wallet flows from the dashboard, reporting QuaviVo failures, and
 * turning an error response into text suited to an AppFeature.
 */
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.Pay;

namespace DralaVan.Modules.Dashboard.Helpers;

public interface IWalletHelper
{
    Task LaunchWalletByPrivilege();
    Task LaunchEarnedWageAccess();
    Task LaunchPaycard();
    Task NavigateToWalletAfterAcknowledgement(string tileClicked);
    void LogQuaviVoError(string message, QuaviVoErrorResponseModel? error = null);
    string GetCustomWalletError(AppFeature feature, QuaviVoErrorResponseModel error);
}
