/*
 * Gives the partial view a parameterless constructor that loads its compiled XAML layout.
 */
using DralaVan.Modules.Pay.ViewModels;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComparePayStubsView
    {
        public ComparePayStubsView()
        {
            // Named XAML elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
