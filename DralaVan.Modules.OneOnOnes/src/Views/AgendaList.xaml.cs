/*
 * Code-behind for a content view whose visual tree is declared in its paired XAML file.
 */
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.OneOnOnes.Extensions;
using DralaVan.Modules.OneOnOnes.Helpers;
using DralaVan.Modules.OneOnOnes.Services;
using DralaVan.Modules.OneOnOnes.ViewModels;
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class AgendaList : ContentView
{
	public AgendaList()
	{
		// Builds the XAML-declared controls; without this call the view shows nothing.
		InitializeComponent();
	}
}
