/*
 * Fills the page's thumbnail, name, activity count and length controls with content fetched for
 * one fixed id, after binding those controls to model property names. The constructor starts the
 * fetch without awaiting it, so the controls fill in once the service returns.
 */
using CommunityToolkit.Maui.Core.Extensions;
using DralaVan.Modules.Paths.Models;
using DralaVan.Modules.Paths.Services;
using DralaVan.Shared.Dependencies;
using DralaVan.Shared.Views;
using System.Diagnostics;

namespace DralaVan.Modules.Paths.Views;

public partial class MyPaths : ContentPage
{
    /// <summary>
    /// Resolved from the container on every access, not cached.
    /// </summary>
    private MyPathsService? MyPathsService => InjectionService.GetContainer().Resolve<MyPathsService>();
    public MyPaths()
    {
        InitializeComponent();
        ApplyBindings();
        SetTestData();
    }

    private void ApplyBindings()
    {
        Thumbnail.SetBinding(Image.SourceProperty, nameof(InitialExperienceModel.Thumbnail));
        CollectionName.SetBinding(Label.TextProperty, nameof(InitialExperienceModel.CollectionName));
        NumOfActivities.SetBinding(Label.TextProperty, nameof(InitialExperienceModel.NumOfActivities));
        AverageActivityLength.SetBinding(Label.TextProperty, nameof(InitialExperienceModel.AverageActivityLength));
    }

    private async Task SetTestData()
    {
        Debug.WriteLine("we made it through the service");
        var testThumbnail = await MyPathsService.RetrieveContent("e66fbcd3-a324-48b6-9f58-1cac2bc161c5");
        Debug.WriteLine("test thumbnail content ~~ " + "e66fbcd3-a324-48b6-9f58-1cac2bc161c5");
        // Each model overwrites the same controls, so only the last one returned stays shown; a
        // null result leaves them untouched.
        if (testThumbnail != null)
        foreach (InitialExperienceModel model in testThumbnail)
        {
            Thumbnail.Source = model.Thumbnail;
            CollectionName.Text = model.CollectionName;
            // A count of 5 shows as "5 Activities".
            NumOfActivities.Text = $"{model.NumOfActivities} Activities";
            AverageActivityLength.Text = $"approximately {model.AverageActivityLength} minutes total";
        }

        Debug.WriteLine("got thumbnail content");
    }
}
