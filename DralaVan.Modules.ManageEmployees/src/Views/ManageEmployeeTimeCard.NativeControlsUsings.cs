using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.ManageEmployees.Services;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared;
using DralaVan.Shared.Models;
using DralaVan.Shared.NativeControls;
using DralaVan.Shared.NativeControls.AlertPopUp;
using DralaVan.Shared.Resources.Strings;
using DralaVan.Modules.ManageEmployees.DataAccess;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard
{
}
