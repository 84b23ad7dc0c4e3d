/*
 * Xamarin.Forms page whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectDepartmentView : ContentPage
    {
        public SelectDepartmentView()
        {
            // Builds the page's XAML-defined elements.
            InitializeComponent();
        }
    }
}
