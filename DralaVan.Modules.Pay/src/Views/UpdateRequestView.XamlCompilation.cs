namespace DralaVan.Modules.Pay.Views
{
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateRequestView : ContentPage
    {
    }
}
