/*
 * Code-behind for a MAUI content view whose layout comes from its XAML.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class SaveOptions : ContentView
{
	public SaveOptions()
	{
		// Builds the child elements declared in the XAML; without it the view stays empty.
		this.InitializeComponent();
	}
}
