using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    /// <summary>
    /// A view that shows withholding tax data.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WithholdingTaxDetailView : ContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WithholdingTaxDetailView"/> class.
        /// </summary>
        public WithholdingTaxDetailView()
        {
            // Loads the compiled XAML and builds the named child elements; they are null until
            // this call returns.
            this.InitializeComponent();
        }
    }
}
