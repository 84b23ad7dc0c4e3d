using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Pay.ViewModels
{
	/// <summary>
	/// One federal or state tax: its current withholding election, the fields its form has and
	/// any change request waiting for approval.
	/// </summary>
	public partial class WithholdingTaxDetailViewModel : ViewModelBase, IQueryAttributable
	{
		readonly IAppUtil _appUtil;
		readonly IAuthenticatedApimClient _mobileAuthApimClient;
		readonly ILogger _logger;

		[ObservableProperty] EmployeeTax _employeeTaxDetail;
		[ObservableProperty] EmployeeTaxWithholding _employeeTaxHistory;
		[ObservableProperty] GlobalTaxWithholdingForm _globalTaxWithholdingRecord;
		[ObservableProperty] EmployeeTaxPendingCheckpoint _pendingCheckpoint;
		[ObservableProperty] bool _hasEmployeeTaxHistory;
		[ObservableProperty] bool _hasPendingRequest;
		[ObservableProperty] RefreshObject _refreshObj;

		public bool CanUpdateWithholding => _appUtil.AuthorizedAccess.HasInitiateTaxWorkflow;

		public WithholdingTaxDetailViewModel(IAppUtil appUtil, IAuthenticatedApimClient mobileAuthApimclient, ILogger logger)
		{
			_appUtil = appUtil;
			_mobileAuthApimClient = mobileAuthApimclient;
			_logger = logger;
			RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
		}

		public async void ApplyQueryAttributes(IDictionary<string, object> query)
		{
			if (query.TryGetValue("employeeTaxDetail", out var tax) && tax is EmployeeTax employeeTax)
			{
				EmployeeTaxDetail = employeeTax;
				Title = employeeTax.DescriptionFormatted;
				await LoadData();
			}
		}

		async Task LoadData()
		{
			try
			{
				var service = _mobileAuthApimClient.CreateService<IPay>();
				var clientId = _appUtil.SelectedClient.ClientId;
				var employeeUid = _appUtil.SelectedClient.EmployeeUid.Value;

				var historyResponse = await service.GetEmployeeTaxWithholdingHistory(clientId, employeeUid, EmployeeTaxDetail.EmployeeTaxUid);
				if (historyResponse.IsSuccessStatusCode)
				{
					var history = await ServiceHelper<List<EmployeeTaxWithholding>>.ReadResponse(historyResponse);
					// The election in force is the one that started last.
					EmployeeTaxHistory = history?.OrderByDescending(x => x.EffectiveStartDate).FirstOrDefault();
				}

				HasEmployeeTaxHistory = EmployeeTaxHistory != null;
				if (HasEmployeeTaxHistory)
					RefreshObj.IsNoRecordsTextVisible = false;
				else if (historyResponse.IsSuccessStatusCode)
					RefreshObj.IsNoDataFound = true;
				else
				{
					RefreshObj.DataRefresh = true;
					RefreshObj.IsNoRecordsTextVisible = false;
				}

				var formResponse = await service.GetGlobalTaxWithholding(EmployeeTaxDetail.Code);
				if (formResponse.IsSuccessStatusCode)
					GlobalTaxWithholdingRecord = await ServiceHelper<GlobalTaxWithholdingForm>.ReadResponse(formResponse);

				var pendingResponse = await service.GetEmployeeHasPendingCheckpoints(EmployeeIdHelper.NewGuid(employeeUid, clientId).ToString());
				if (pendingResponse.IsSuccessStatusCode)
				{
					var pending = await ServiceHelper<EmployeeTaxPendingCheckpointsResponse>.ReadResponse(pendingResponse);
					PendingCheckpoint = pending?.EmployeeTaxPendingCheckpoints?.FirstOrDefault(x => x.EmployeeTaxUid == EmployeeTaxDetail.EmployeeTaxUid);
				}

				HasPendingRequest = PendingCheckpoint != null;
			}
			catch (Exception e)
			{
				RefreshObj.DataRefresh = true;
				RefreshObj.IsNoRecordsTextVisible = false;
				_logger.ReportException(e);
			}
		}

		[RelayCommand]
		async Task UpdateWithholding()
		{
			await Shell.Current.GoToAsync("UpdateTaxWithholding", new Dictionary<string, object>
			{
				{ "employeeTaxDetail", EmployeeTaxDetail },
				{ "employeeTaxHistory", EmployeeTaxHistory },
				{ "globalTaxWithholdingRecord", GlobalTaxWithholdingRecord },
			});
		}

		[RelayCommand]
		async Task ViewPendingRequest()
		{
			if (PendingCheckpoint == null)
				return;

			await Shell.Current.GoToAsync("UpdateRequest", new Dictionary<string, object>
			{
				{ "workflowType", PendingCheckpoint.WorkflowType },
				{ "checkpointInstanceUid", PendingCheckpoint.CheckpointInstanceUid },
			});
		}
	}
}
