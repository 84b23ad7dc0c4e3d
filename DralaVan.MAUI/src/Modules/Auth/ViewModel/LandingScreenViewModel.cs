/*
 * Holds four visibility flags for the landing screen, all starting false, with no other state or
 * commands; the constructor does nothing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.Dashboard.Views;

namespace DralaVan.Modules.Auth.ViewModel
{
    public partial class LandingScreenViewModel : ViewModelBase
    {
        #region ### UI Bindings ###

        /// <summary>
        /// The ObservableProperty generator turns each field into a public property, such as
        /// IsScheduleVisible, that raises change notification when its value changes.
        /// </summary>
        [ObservableProperty]
        private bool _isScheduleVisible = false;
        [ObservableProperty]
        private bool _isChatVisible = false;
        [ObservableProperty]
        private bool _isEngageVisible = false;
        [ObservableProperty]
        private bool _isAssistantVisible = false;
        #endregion


        #region ### Constructor ###
        /// <summary>
        /// View Model constructor
        /// </summary>
        public LandingScreenViewModel()
        {
        } 
        #endregion
    }
}
