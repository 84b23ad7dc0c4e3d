/*
 * Page that receives its view model through the constructor and binds it before building its XAML
 * layout.
 */
using DralaVan.Modules.TasksAndNotifications.Extensions;
using DralaVan.Modules.TasksAndNotifications.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Extensions;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class GoToWeb : ContentPage
{
	public GoToWeb(GoToWebViewModel vm)
	{
		// Set before InitializeComponent so XAML bindings resolve against the view model as they
		// are created.
		BindingContext = vm;

        InitializeComponent();
    }
}
