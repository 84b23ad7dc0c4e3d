/*
 * A page that receives its view model through the constructor and binds its XAML to it.
 */
using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

public partial class RejectReasonView : ContentPage
{
	private RejectReasonViewModel _vm;
    public RejectReasonView(RejectReasonViewModel vm)
	{
        _vm = vm;
        InitializeComponent();
        // The XAML's bindings resolve against this injected view model.
        BindingContext = _vm;
    }
}
