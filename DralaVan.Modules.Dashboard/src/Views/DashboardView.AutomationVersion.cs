/*
 * Picks the page's view model from the automation onboarding flow found for the current
 * organisation, then builds the layout.
 */
using FFImageLoading.Maui;
using DralaVan.Modules.Dashboard.Controls;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.Enums;
using DralaVan.Shared.Models.Messages;
using DralaVan.Modules.Dashboard.ViewModels;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Messaging;
using AutomationOnboardingFlows = DralaVan.Shared.Models.Enums.AutomationOnboardingFlows;

namespace DralaVan.Modules.Dashboard.Views;

/// <summary>
/// The dashboard page that is linked to the DashboardViewModel.
/// </summary>
public partial class DashboardView : ContentPage
{
    public DashboardView()
    {
        AutomationOnboardingFlows onboardingFlow =
            AutomationAppHelper.GetAutomationOnboardingFlow(Constants.CurrentOrgName);
        
        // A Null flow keeps the standard DashboardViewModel; any other flow uses
        // AutomationDashboardViewModel.
        BindingContext = onboardingFlow == AutomationOnboardingFlows.Null
            ? new DashboardViewModel()
            : new AutomationDashboardViewModel();

        // BindingContext is set first, so the layout's bindings find the chosen view model once
        // applied.
        InitializeComponent();
    }
}
