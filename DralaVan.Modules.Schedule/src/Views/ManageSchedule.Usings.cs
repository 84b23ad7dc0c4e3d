using Prism.Navigation;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Extensions;
using Telerik.XamarinForms.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageSchedule : ContentPage
    {
    }
}
