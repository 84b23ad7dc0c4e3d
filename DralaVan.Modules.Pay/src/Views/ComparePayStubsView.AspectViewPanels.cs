/*
 * Loads the page's compiled XAML, then puts a separate new AspectView into each of its two panels.
 */
using Lottie.Forms;
using DralaVan.Component;
using DralaVan.Modules.Pay.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComparePayStubsView : ContentPage
    {
        public ComparePayStubsView()
        {
            InitializeComponent();

            // InitializeComponent must run first, because it sets the named LeftPanel and
            // RightPanel fields, which are null before it.
            LeftPanel.Add(new AspectView());

            RightPanel.Add(new AspectView());
        }
    }
}
