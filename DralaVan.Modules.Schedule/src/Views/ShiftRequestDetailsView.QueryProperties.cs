#pragma warning disable IDE0051
#region

using DralaVan.Shared.Data.User;

#endregion

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
[QueryProperty(nameof(IsEdit), "IsEdit")]
[QueryProperty(nameof(IsCancelRequest), "IsCancelRequest")]
[QueryProperty(nameof(TimeOffRequest), "TimeOffRequest")]
[QueryProperty(nameof(PendingApproval), "PendingApproval")]
[QueryProperty(nameof(PendingSwap), "PendingSwap")]
[QueryProperty(nameof(PendingOffer), "PendingOffer")]
[QueryProperty(nameof(ValidOffer), "ValidOffer")]
[QueryProperty(nameof(IsAcceptingShift), "IsAcceptingShift")]
[QueryProperty(nameof(IsTakingShift), "IsTakingShift")]
[QueryProperty(nameof(TradableShift), "TradableShift")]
[QueryProperty(nameof(IsMarket), "IsMarket")]
public partial class ShiftRequestDetailsView : ContentPage
{
}
