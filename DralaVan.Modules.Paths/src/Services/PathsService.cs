/*
 * Implements the paths contract with no HTTP call. Each method returns a completed task holding
 * whatever object was last stored through the matching settable property. Until a value is
 * assigned, a call yields null.
 */
using Refit;

namespace DralaVan.Modules.Paths.Services
{
    public class PathsService: IPathsService
    {
        public async Task<object> GetInitialExperienceAsync()
        {
            return await Task.FromResult(_initialExperience);
        }

        public async Task<object> GetUserCollectionsAsync()
        {
            return await Task.FromResult(_userCollections);
        }

        private object _userCollections;
        public object UserCollections
        {
            get => _userCollections;
            set => _userCollections = value;
        }

        private object _initialExperience;
        public object InitialExperience
        {
            get => _initialExperience;
            set => _initialExperience = value;
        }
    }
}
