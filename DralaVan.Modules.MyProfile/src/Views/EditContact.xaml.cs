/*
 * Builds a MAUI page whose XAML bindings resolve against the supplied EditContactViewModel.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.MyProfile.ViewModels;

namespace DralaVan.Modules.MyProfile.Views;

public partial class EditContact : ContentPage
{
	public EditContact(EditContactViewModel vm)
	{
		InitializeComponent();
		BindingContext = vm;
	}
}
