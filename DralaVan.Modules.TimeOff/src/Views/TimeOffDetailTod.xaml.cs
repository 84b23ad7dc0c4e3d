/*
 * Code-behind that builds this view from its markup and binds it to the supplied view model.
 */
using DralaVan.Modules.TimeOff.ViewModels;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOffDetailTod
{
    public TimeOffDetailTod(TimeOffDetailTodViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
