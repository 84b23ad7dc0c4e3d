/*
 * Page that builds its XAML controls, then binds them to the supplied view model.
 */
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class AddPunchOrHours : ContentPage
{
	public AddPunchOrHours(AddPunchOrHoursViewModel m)
	{
		InitializeComponent();
		this.BindingContext = m;
	}
}
