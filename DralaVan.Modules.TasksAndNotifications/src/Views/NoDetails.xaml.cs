/*
 * Content page whose constructor takes its view model and uses it as the binding context.
 */
using DralaVan.Modules.TasksAndNotifications.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class NoDetails : ContentPage
{
	public NoDetails(NoDetailsViewModel vm)
	{
		BindingContext = vm;
		InitializeComponent();
    }
}
