/*
 * Constructs the page and builds its declared controls through the partial class's
 * InitializeComponent.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;

namespace DralaVan.Modules.TimeCard.Views;

public partial class CreateUniqueBulkPunches : ContentPage
{
	public CreateUniqueBulkPunches()
	{
		InitializeComponent();
	}
}
