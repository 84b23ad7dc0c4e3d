/*
 * Content view that loads its XAML layout, then gets a MyTeamViewModel from the shared service
 * resolver and binds to it.
 */
#nullable disable
using Microsoft.Maui.Controls;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.ManageEmployees.Views
{
    public partial class MyTeam : ContentView
    {
        public MyTeamViewModel _vm;
        public MyTeam()
        {
            InitializeComponent();
            // The same resolved instance fills both the public field and the binding context, so
            // code reading _vm reaches the object the XAML binds.
            BindingContext = _vm = ResolveServiceHelper.GetService<MyTeamViewModel>();
        }
    }
}
