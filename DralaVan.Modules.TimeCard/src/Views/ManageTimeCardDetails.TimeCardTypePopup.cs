/*
 * Shows a popup for choosing a time card type when the page is built, and sets the note flags so
 * notes can be viewed but not added.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Interfaces;
using Microsoft.Maui.Controls;
namespace DralaVan.Modules.TimeCard.Views;
[XamlCompilation(XamlCompilationOptions.Skip)]
public partial class ManageTimeCardDetails : ContentPage
{
	public ManageTimeCardDetails()
	{
		InitializeComponent();
		Shell.SetNavBarIsVisible(this, false);
		LoadPopupSelectTimeCardType();
	}
	private void LoadPopupSelectTimeCardType()
	{
		using var scope = App.CreateTimeCardScope();
		// ActivatorUtilities fills the popup's constructor parameters from the scope's service
		// provider.
		var popup = ActivatorUtilities.CreateInstance<PopupSelectTimeCardType>(scope.ServiceProvider);

		IsEnableToAddNote = false;
		IsEnableToViewNote = true;
		var res = popup.ShowPopup(this);
		res.Result.ContinueWith(r =>
			{
				var timeType = r.Result;
				// A null result leaves the note flags as they were set before the popup was shown.
				if (timeType != null)
				{
					Console.WriteLine("TestAddClock TimeType");
					IsEnableToAddNote = false;
					IsEnableToViewNote = true;
					
				}
			});
	}

	private sealed class DisplayScope
	{
		public DisplayScope()
		{
		}
	}
}
