/*
 * Constructs the employee summary content view, building its components through
 * InitializeComponent.
 */
namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeSummary : ContentView
{

	public ManageEmployeeSummary()
	{
		InitializeComponent();
	}

}
