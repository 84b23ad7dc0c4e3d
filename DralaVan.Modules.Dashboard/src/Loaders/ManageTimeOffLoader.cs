/*
 * Passes each list of ManageTimeOffRequest items from an observable source to the dashboard view
 * model, and reports a source failure under ApproveTimeOffRequest.
 */
using System;
using System.Collections.Generic;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class ManageTimeOffLoader : IObserver<List<ManageTimeOffRequest>>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public ManageTimeOffLoader(DashboardViewModel dashboardViewModel)
        {
            if (dashboardViewModel == null)
            {
                throw new ArgumentNullException(nameof(dashboardViewModel));
            }

            _dashboardViewModel = dashboardViewModel;
        }

        public void OnCompleted()
        {
            //no op
        }

        /// <summary>
        /// ManagerTimeOffLoader uses the same ApproveTimeOffRequest feature, so errors from either
        /// source land under one feature key.
        /// </summary>
        public void OnError(Exception error)
        {
            _dashboardViewModel.HandleError(AppFeature.ApproveTimeOffRequest, error);
        }

        public void OnNext(List<ManageTimeOffRequest> value)
        {
            _dashboardViewModel.LoadManageTimeOffData(value);
        }
    }
}
