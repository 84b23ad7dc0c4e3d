/*
 * Adds a private sealed nested class with a public parameterless constructor to the page.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PickUpRequestDetailsView : ContentPage
{
	private sealed partial class bx
	{
		/// <summary>
		/// The constructor takes no arguments and runs no code.
		/// </summary>
		public bx() { }
	}
}
