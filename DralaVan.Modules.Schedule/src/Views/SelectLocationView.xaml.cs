using DralaVan.Modules.Schedule.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class SelectLocationView : ContentPage
    {
        /// <summary>
        /// No BindingContext is set here; Prism's AutowireViewModel attaches the view model.
        /// </summary>
        public SelectLocationView()
        {
            InitializeComponent();
        }
    }
}
