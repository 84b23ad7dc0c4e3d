/*
 * Builds the page's components, then makes the supplied view model its binding source.
 */
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class DetailedPunch
{
	public DetailedPunch(DetailedPunchViewModel vm)
	{
		InitializeComponent();
		this.BindingContext = vm;
	}
}
