namespace DralaVan.Modules.Settings.Views
{
    using CommunityToolkit.Mvvm.Input;
    using DralaVan.Modules.Settings.ViewModels;

    /// <summary>
    /// Represents a View of Settings Page.
    /// </summary>
    public partial class Settings
    {
    }
}
