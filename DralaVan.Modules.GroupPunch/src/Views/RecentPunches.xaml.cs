/*
 * Builds the XAML view, then sets the supplied view model as its binding context.
 */
using DralaVan.Modules.GroupPunch.Models;
using DralaVan.Modules.GroupPunch.ViewModels;

namespace DralaVan.Modules.GroupPunch.Views;

public partial class RecentPunches
{
    public RecentPunches(RecentPunchesViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
