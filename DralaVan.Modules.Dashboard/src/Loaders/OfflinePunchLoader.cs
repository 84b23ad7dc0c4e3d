/*
 * Passes each list of offline punch responses from an observable source to the dashboard view
 * model, and reports a source failure as a SyncOfflinePunches error.
 */
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.TimeCard;
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.Dashboard.Loaders
{
	public class OfflinePunchLoader : IObserver<List<OfflinePunchResponse>>
	{
		private readonly DashboardViewModel _homeViewModel;

		public OfflinePunchLoader(DashboardViewModel homeViewModel)
		{
			if (homeViewModel == null)
			{
				throw new ArgumentNullException(nameof(homeViewModel));
			}
			_homeViewModel = homeViewModel;
		}

		public void OnCompleted()
		{
			//no op
		}

		public void OnError(Exception error)
		{
			_homeViewModel.HandleError(AppFeature.SyncOfflinePunches, error);
		}

		/// <summary>
		/// The results list goes through unchanged; no per-punch check is done here.
		/// </summary>
		public void OnNext(List<OfflinePunchResponse> value)
		{
			_homeViewModel.LoadOfflinePunches(value);
		}
	}
}
