/*
 * Sets up the pay-stub comparison page with its view model as binding context, and builds a row
 * template that shows one variance item in a single grid row: its code, the from value, a variance
 * arrow image and the to value.
 */
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Networking;

namespace DralaVan.Modules.Pay.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ComparePayStubs : ContentPage
{
	public ComparePayStubs(ComparePayStubsVM vm, IConnectivity connectivity)
	{
		// Assigned before InitializeComponent, so bindings created from the markup resolve against
		// the view model immediately.
		BindingContext = vm;
		InitializeComponent();
	}

	private static DataTemplate CreateVarianceItemTemplate()
	{
		return new DataTemplate(() =>
		{
			// The star column takes leftover width for the code; the three auto columns size to
			// their content.
			var grid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Auto)
				}
			};

			var codeLabel = new Label();
			codeLabel.SetBinding(Label.TextProperty, nameof(PaystubItemVariance.CodeToDisplay));
			grid.Add(codeLabel, 0, 0);

			var fromLabel = new Label();
			// Dotted path reads ValueToDisplay through the item's FromPaystub property.
			fromLabel.SetBinding(Label.TextProperty, "FromPaystub.ValueToDisplay");
			grid.Add(fromLabel, 1, 0);

			var varianceIcon = new Image();
			// The icon is shown only while ShowVarianceIcon is true.
			varianceIcon.SetBinding(VisualElement.IsVisibleProperty, nameof(PaystubItemVariance.ShowVarianceIcon));
			varianceIcon.Triggers.Add(CreateVarianceArrowTrigger(true, "arrow_up_right_regular.svg"));
			varianceIcon.Triggers.Add(CreateVarianceArrowTrigger(false, "arrow_down_right_regular.svg"));
			grid.Add(varianceIcon, 2, 0);

			var toLabel = new Label();
			toLabel.SetBinding(Label.TextProperty, "ToPaystub.ValueToDisplay");
			grid.Add(toLabel, 3, 0);

			return grid;
		});
	}
}
