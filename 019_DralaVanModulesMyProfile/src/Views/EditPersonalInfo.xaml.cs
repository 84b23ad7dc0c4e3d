using System.CodeDom.Compiler;

namespace DralaVan.Modules.MyProfile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EditPersonalInfo
{
    public EditPersonalInfo()
    {
        InitializeComponent();
    }
}
