using DralaVan.Modules.TasksAndNotifications.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class AcknowledgeOrSign : ContentPage
{
    public AcknowledgeOrSign()
    {
        InitializeComponent();
        // Runs after InitializeComponent so the XAML-built elements already exist.
        this.InitializeAppearance();
    }
}
