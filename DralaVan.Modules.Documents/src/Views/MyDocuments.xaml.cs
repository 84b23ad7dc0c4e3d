/*
 * MAUI page that receives its view model through the constructor and binds to it.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Documents.ViewModels;

namespace DralaVan.Modules.Documents.Views;

public partial class MyDocuments : ContentPage
{
    public MyDocuments(MyDocumentsViewModel viewModel)
    {
        InitializeComponent();

        // Bindings declared in the XAML resolve against this injected view model.
        BindingContext = viewModel;
    }
}
