namespace DralaVan.Modules.MyProfile.Views;

/// <summary>
/// The "FilterView" route of the profile's routes. No file of the part holds its content and nothing
/// navigates to it, so it is an empty page under its title.
/// </summary>
public class FilterView : ContentPage
{
    public FilterView()
    {
        Title = "Filter";
    }
}
