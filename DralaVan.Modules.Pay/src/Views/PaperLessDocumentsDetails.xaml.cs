/*
 * Shows a MAUI page whose layout comes from its XAML and whose bindings read from the view model
 * given to its constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views
{
    public partial class PaperLessDocumentsDetails : ContentPage
    {
        public PaperLessDocumentsDetails(PaperLessDocumentsDetailsViewModel vm)
        {
            InitializeComponent();
            // Bindings declared in the XAML resolve against this view model.
            BindingContext = vm;
        }
    }
}
