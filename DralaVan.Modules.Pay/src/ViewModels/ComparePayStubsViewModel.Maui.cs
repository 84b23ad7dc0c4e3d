using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Pay.ViewModels
{
	/// <summary>
	/// Compares an earlier and a later paystub item by item (compHistory comparePaystubs).
	/// </summary>
	public partial class ComparePayStubsViewModel : ViewModelBase, IQueryAttributable
	{
		readonly IAppUtil _appUtil;
		readonly IAuthenticatedApimClient _mobileAuthApimClient;
		readonly ILogger _logger;

		[ObservableProperty]
		PayStubModel _fromPayStub;

		[ObservableProperty]
		PayStubModel _toPayStub;

		[ObservableProperty]
		PayStubModel _basePayStub;

		[ObservableProperty]
		ComparePayStubsData _comparePayStubsData;

		[ObservableProperty]
		bool _hasComparePayStubsData;

		[ObservableProperty]
		RefreshObject _refreshObj;

		public ComparePayStubsViewModel(IAppUtil appUtil, IAuthenticatedApimClient mobileAuthApimclient, ILogger logger)
		{
			_appUtil = appUtil;
			_mobileAuthApimClient = mobileAuthApimclient;
			_logger = logger;
			RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
		}

		public async void ApplyQueryAttributes(IDictionary<string, object> query)
		{
			FromPayStub = query.TryGetValue("fromPayStub", out var from) ? from as PayStubModel : null;
			ToPayStub = query.TryGetValue("toPayStub", out var to) ? to as PayStubModel : null;
			BasePayStub = query.TryGetValue("basePayStub", out var basePayStub) ? basePayStub as PayStubModel : null;
			if (FromPayStub != null && ToPayStub != null)
				await LoadData();
		}

		async Task LoadData()
		{
			try
			{
				HasComparePayStubsData = false;
				var employeeId = EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid.Value, _appUtil.SelectedClient.ClientId);
				var response = await _mobileAuthApimClient.CreateService<IPay>().GetPaystubsToCompare(employeeId, FromPayStub.Id, ToPayStub.Id);

				if (response.IsSuccessStatusCode)
				{
					var data = await ServiceHelper<ComparePayStubsData>.ReadResponse(response);
					if (data?.AccrualsDistribution != null && data.AccrualsDistribution.Any())
					{
						// The totals are the sums of the items on each stub.
						data.Accruals = new PaystubTotalVariance
						{
							FromTotal = data.AccrualsDistribution.Sum(x => x.FromPaystub?.Value ?? 0),
							ToTotal = data.AccrualsDistribution.Sum(x => x.ToPaystub?.Value ?? 0),
						};
						ComparePayStubsData = data;
						HasComparePayStubsData = true;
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
	}
}
