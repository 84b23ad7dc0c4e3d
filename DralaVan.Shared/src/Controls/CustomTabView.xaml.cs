/*
 * Code-behind for a MAUI ContentView whose content is defined in XAML.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Controls;

public partial class CustomTabView : ContentView
{
	public CustomTabView()
	{
		// Builds the XAML-declared content; without this call the view stays empty.
		InitializeComponent();
	}
}
