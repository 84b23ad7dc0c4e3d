/*
 * Code-behind that loads the compiled XAML layout, then binds it to the view model passed in.
 */
using System.CodeDom.Compiler;
using DralaVan.Modules.MyProfile.ViewModels;

namespace DralaVan.Modules.MyProfile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EditPersonalInfo
{
    public EditPersonalInfo(EditPersonalInfoViewModel vm)
    {
        InitializeComponent();
        // Assigned after InitializeComponent, once the bound controls exist.
        BindingContext = vm;
    }
}
