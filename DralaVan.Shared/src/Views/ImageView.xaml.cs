/*
 * A MAUI page that builds its compiled XAML layout and binds it to the view model passed in.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Shared.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ImageView : ContentPage
{
    ImageViewModel _vm;

	public ImageView(ImageViewModel vm)
	{
		InitializeComponent();

        _vm = vm;
        // XAML bindings on this page resolve against this view model.
        BindingContext = vm;
    }
}
