/*
 * MAUI page that receives its view model through the constructor, binds to it, and tells it each
 * time navigation arrives here.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ShiftCoverView : ContentPage
{
	public ShiftCoverView(DralaVan.Modules.Schedule.ViewModels.ShiftCoverViewModel vm)
	{
		InitializeComponent();
		BindingContext = vm;
	}

	/// <summary>
	/// Casts BindingContext back to the view model, so replacing it with another type makes this
	/// throw InvalidCastException.
	/// </summary>
	protected override void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		((DralaVan.Modules.Schedule.ViewModels.ShiftCoverViewModel)BindingContext).OnNavigatedTo();
	}
}
