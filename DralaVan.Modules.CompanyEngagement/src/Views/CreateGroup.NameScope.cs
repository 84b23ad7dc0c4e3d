using Microsoft.Maui.Controls.Internals;

namespace DralaVan.Modules.CompanyEngagement.Views;

// CreateGroup has no XAML: its InitializeComponent only names the page vwCreateGroup, which the
// permission rows (`PermissionRowTemplate`) look up for the view model's PermissionSwitchCommand.
public partial class CreateGroup
{
    private void InitializeComponent()
    {
        var nameScope = new NameScope();
        NameScope.SetNameScope(this, nameScope);
        ((INameScope)nameScope).RegisterName("vwCreateGroup", this);
    }

    private sealed partial class PermissionRowTemplate
    {
        internal INameScope pageNameScope;
    }
}
