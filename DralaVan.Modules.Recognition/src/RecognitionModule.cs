/*
 * Registers four recognition views, each paired with its view model, for Prism navigation.
 * OnInitialized does nothing, so RegisterTypes is all this module adds to the container.
 */
using Prism.Ioc;
using Prism.Modularity;
using DralaVan.Modules.Recognition.ViewModels;
using DralaVan.Modules.Recognition.Views;

namespace DralaVan.Modules.Recognition
{
    public class RecognitionModule : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Each view is registered under its class name by default, so navigating to that name
            // builds the view and binds the paired view model.
            containerRegistry.RegisterForNavigation<Views.Recognitions, RecognitionsViewModel>();
            containerRegistry.RegisterForNavigation<Views.RecognitionDetailView, RecognitionDetailViewModel>();
            containerRegistry.RegisterForNavigation<Views.GiveRecognitionView, GiveRecognitionViewModel>();
            containerRegistry.RegisterForNavigation<Views.EmployeeSearchView, EmployeeSearchViewModel>();
        }
    }
}
