using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Services.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComparePayStubsView : ContentPage
    {
        
    }
}
