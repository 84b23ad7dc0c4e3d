/*
 * Code-behind for a .NET MAUI content page whose constructor just loads the page's XAML markup.
 */
using Microsoft.Maui.ApplicationModel;
using DralaVan.DataAccess.Factory;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Models.Notifications;
using DralaVan.Shared.Services;
using DralaVan.ViewModels.Controls;
namespace DralaVan.Modules.TimeCard.Views;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Models;


[Microsoft.Maui.Controls.Xaml.XamlFilePath("Views/ManageTimeCardDetails.xaml")]
public partial class ManageTimeCardDetails : Microsoft.Maui.Controls.ContentPage
{
	public ManageTimeCardDetails()
	{
		// Builds the controls declared in the XAML; named elements stay null until this call has
		// run.
		InitializeComponent();
	}
}
