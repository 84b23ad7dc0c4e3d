/*
 * Gives the ImmunizationRecords page a parameterless constructor that just builds the page's
 * XAML-defined content.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics.Platform;
using Microsoft.Maui.Media;
using DralaVan.Modules.MyProfile.Models.Immunization;
using DralaVan.Modules.MyProfile.ViewModels;
using static DralaVan.Shared.Application.Constants.StateLookupHelper;

namespace DralaVan.Modules.MyProfile.Views;

public partial class ImmunizationRecords : ContentPage
{
    public ImmunizationRecords()
	{
		// Named XAML elements stay null until this generated call runs, so code that uses them
		// must come after it.
		InitializeComponent();
    }
}
