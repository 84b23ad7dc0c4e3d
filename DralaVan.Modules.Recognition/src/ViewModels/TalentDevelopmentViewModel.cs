using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Recognition.ViewModels;

/// <summary>
/// The Talent Development tile's page: recognition, reviews and one-on-ones, each shown when the
/// user has that feature.
/// </summary>
public partial class TalentDevelopmentViewModel : ViewModelBase
{
    public bool HasRecognition { get; }
    public bool HasReviews { get; }

    public TalentDevelopmentViewModel(IAppUtil appUtil)
    {
        HasRecognition = appUtil.HasRecognitionFeature();
        HasReviews = appUtil.HasReviewFeature();
    }

    [RelayCommand]
    private async Task Open(string route) => await Shell.Current.GoToAsync(route);
}
