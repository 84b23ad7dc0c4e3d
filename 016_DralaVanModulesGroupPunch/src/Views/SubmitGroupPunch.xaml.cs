using Microsoft.Maui.Controls;

namespace DralaVan.Modules.GroupPunch.Views;

public partial class SubmitGroupPunch : ContentView
{
    private sealed partial class br { public br() { } }
}
