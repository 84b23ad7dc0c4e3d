/*
 * Builds the about view and uses the given view model as its binding source.
 */
namespace DralaVan.Modules.Settings.Views;

public partial class AboutMain
{
    public AboutMain(ViewModels.AboutMainViewModel vm)
    {
        InitializeComponent();
        // Assigned after InitializeComponent, once the XAML-defined elements exist.
        BindingContext = vm;
    }
}
