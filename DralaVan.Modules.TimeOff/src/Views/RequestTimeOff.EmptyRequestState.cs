using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeOff.Models.UI;
using DralaVan.Validators;

namespace DralaVan.Modules.TimeOff.Views;

public partial class RequestTimeOff
{
    private sealed partial class RequestState
    {
    }
}
