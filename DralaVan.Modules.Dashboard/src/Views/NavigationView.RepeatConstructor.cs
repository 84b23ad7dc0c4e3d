/*
 * Gives the partial NavigationView page a parameterless constructor whose only work is building
 * the page's declared UI.
 */
using DralaVan.Modules.Dashboard.Models;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utils;
using DralaVan.Modules.Dashboard.Constants;
using CommunityToolkit.Mvvm.Messaging;

namespace DralaVan.Modules.Dashboard.Views;

public partial class NavigationView : ContentPage
{
    public NavigationView()
	{
		// Runs first so named elements exist before any later code uses them.
		InitializeComponent();
	}
}
