using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views
{
    [XamlFilePath("Views/PaperLessDocumentsDetails.xaml")]
    public partial class PaperLessDocumentsDetails : ContentPage
    {
        public PaperLessDocumentsDetails(PaperLessDocumentsDetailsViewModel vm)
        {
            InitializeComponent();
            BindingContext = vm;
        }
    }
}
