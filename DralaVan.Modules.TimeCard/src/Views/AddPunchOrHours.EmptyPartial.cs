using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Shared.Messaging;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.TimeCard.Messages;
using CommunityToolkit.Maui.Core.Platform;
using DralaVan.Shared.Utilities.Helpers;
using CommunityToolkit.Maui.Core;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.TimeCard.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddPunchOrHours : ContentPage
    {
    }
}
