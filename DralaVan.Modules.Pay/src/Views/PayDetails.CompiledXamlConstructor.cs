/*
 * Creates the PayDetails page and loads its compiled XAML layout on construction.
 */
namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayDetails : ContentPage
    {
        public PayDetails()
        {
            InitializeComponent();
        }
    }
}
