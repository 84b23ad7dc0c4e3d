/*
 * Code-behind for a MAUI content view that adds no logic beyond loading its XAML layout.
 */
using Microsoft.Maui.Controls.Xaml;
using FFImageLoading.Maui;
using DralaVan.Modules.Pay.Models;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models.Pay;

namespace DralaVan.Modules.Pay.Views;

public partial class StateAndFederalTaxes : ContentView
{
	public StateAndFederalTaxes()
	{
		// Builds the controls declared in the paired XAML; without it the view renders empty.
		InitializeComponent();
	}
}
