/*
 * Constructs the time-off content view, creating its markup-defined controls when instantiated.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeOff : ContentView
{
	public ManageEmployeeTimeOff()
	{
		// Runs first, since named child controls don't exist until this call creates them.
		InitializeComponent();
	}
}
