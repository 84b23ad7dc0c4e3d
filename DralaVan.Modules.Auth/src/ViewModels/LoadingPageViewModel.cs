/*
 * An empty view model that adds no state or behavior to ViewModelBase.
 */
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Auth.ViewModels
{
    public class LoadingPageViewModel : ViewModelBase
    {
        public LoadingPageViewModel()
        {

        }
    }
}
