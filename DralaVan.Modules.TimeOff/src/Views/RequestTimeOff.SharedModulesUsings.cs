using System.Reactive.Linq;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Modules.Shifts.Models;

namespace DralaVan.Modules.TimeOff.Views
{
    public partial class RequestTimeOff : ContentPage
    {
    }
}
