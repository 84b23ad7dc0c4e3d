using DralaVan.Modules.TasksAndNotifications.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class AcknowledgeOrSign : ContentPage
{
    public AcknowledgeOrSign(AcknowledgeOrSignViewModel vm)
    {
        BindingContext = vm;
        InitializeComponent();
        // Runs after InitializeComponent so the XAML-built elements already exist.
        this.InitializeAppearance();
    }

    /// <summary>
    /// A full-screen task page: no Shell navigation bar or tab bar (the page header has the back button).
    /// </summary>
    void InitializeAppearance()
    {
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, false);
    }
}
