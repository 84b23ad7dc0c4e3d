/*
 * Defines a MAUI content page whose layout comes entirely from its compiled XAML markup.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls.Compatibility;
using View = Microsoft.Maui.Controls.View;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ScheduleView : ContentPage
{
	public ScheduleView()
	{
		// Builds the XAML-declared controls; without this call the page would render empty.
		InitializeComponent();
	}
}
