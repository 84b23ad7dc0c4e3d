/*
 * View model for the limited dashboard view: it hands the navigation service to ViewModelBase,
 * keeps its own reference to it, and sets a fixed title.
 */
using Prism.Navigation;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Dashboard.ViewModels
{
    public class LimitedDashboardViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;

        public LimitedDashboardViewModel(INavigationService navigationService) : base(navigationService)
        {
            _navigationService = navigationService;

            Title = "Dashboard View";
        }
    }
}
