/*
 * Code-behind for a XAML view whose markup is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Reviews.ViewModels;

namespace DralaVan.Modules.Reviews.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ManagerProfile
{
    /// <summary>
    /// Builds the elements declared in the paired XAML markup.
    /// </summary>
    public ManagerProfile() => this.InitializeComponent();
}
