using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DralaVan.Modules.Pay.ViewModels
{
	/// <summary>
	/// A tax change request waiting for approval: the changed fields, and cancelling it.
	/// </summary>
	public partial class UpdateRequestViewModel : ViewModelBase, IQueryAttributable
	{
		readonly IAppUtil _appUtil;
		readonly IAuthenticatedApimClient _mobileAuthApimClient;
		readonly IAlertsHelper _alertsHelper;
		readonly ILogger _logger;
		string _workflowType;
		Guid? _checkpointInstanceUid;

		[ObservableProperty] ObservableCollection<ChangedField> _pendingRequestDetails;
		[ObservableProperty] bool _hasUpdateRequestDetails;
		[ObservableProperty] bool _isWorkflowInProgress;
		[ObservableProperty] RefreshObject _refreshObj;
		[ObservableProperty] RefreshObject _workflowRefreshObj;

		public ICommand OkRequestCommand { get; }
		public ICommand DeleteRequestCommand { get; }

		public UpdateRequestViewModel(IAppUtil appUtil, IAuthenticatedApimClient mobileAuthApimclient, IAlertsHelper alertsHelper, ILogger logger)
		{
			_appUtil = appUtil;
			_mobileAuthApimClient = mobileAuthApimclient;
			_alertsHelper = alertsHelper;
			_logger = logger;
			RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
			WorkflowRefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
			OkRequestCommand = new Command(async () => await GoBack());
			DeleteRequestCommand = new Command(async () => await DeleteRequest());
		}

		Guid EmployeeGuid => EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid.Value, _appUtil.SelectedClient.ClientId);

		public async void ApplyQueryAttributes(IDictionary<string, object> query)
		{
			_workflowType = query.TryGetValue("workflowType", out var type) ? type as string : null;
			_checkpointInstanceUid = query.TryGetValue("checkpointInstanceUid", out var uid) ? uid as Guid? : null;
			await LoadData();
		}

		async Task LoadData()
		{
			try
			{
				HasUpdateRequestDetails = false;
				var response = await _mobileAuthApimClient.CreateService<IPay>().GetUpdateRequestDetails(_workflowType, EmployeeGuid, _checkpointInstanceUid);
				if (response.IsSuccessStatusCode)
				{
					var request = await ServiceHelper<WorkflowChangeRequestModel>.ReadResponse(response);
					if (request?.ChangedFields != null && request.ChangedFields.Any())
					{
						Title = request.SubjectDescriptivePrefix;
						PendingRequestDetails = new ObservableCollection<ChangedField>(request.ChangedFields.Where(x => x.CanViewField));
						HasUpdateRequestDetails = true;
						RefreshObj.IsNoRecordsTextVisible = false;
						return;
					}

					RefreshObj.IsNoDataFound = true;
				}
				else
				{
					RefreshObj.DataRefresh = true;
					RefreshObj.IsNoRecordsTextVisible = false;
				}
			}
			catch (Exception e)
			{
				RefreshObj.DataRefresh = true;
				RefreshObj.IsNoRecordsTextVisible = false;
				_logger.ReportException(e);
			}
		}

		async Task DeleteRequest()
		{
			try
			{
				if (!await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("CancelText"), TextHelper.GetText("CancelRequestConfirmation"), TextHelper.GetText("Yes"), TextHelper.GetText("No")))
					return;

				IsWorkflowInProgress = true;
				var response = await _mobileAuthApimClient.CreateService<IPay>().DeletePendingRequest(EmployeeGuid, _workflowType, _checkpointInstanceUid, new CancelChangeRequestPayload());
				IsWorkflowInProgress = false;

				if (response.IsSuccessStatusCode)
					await GoBackAndRefresh();
				else
					await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), ResourceHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
			}
			catch (Exception e)
			{
				IsWorkflowInProgress = false;
				_logger.ReportException(e);
			}
		}
	}
}
