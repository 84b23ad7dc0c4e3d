/*
 * Shows the details of one selected benefit. Navigation passes in the chosen benefit as the
 * "selectedBenefit" query value, which starts a request for that election's details. BuildDisplay
 * then splits the answer into bindable lists and header texts. The RefreshObj flags carry the page
 * state: records shown, no data found, or a failed request that offers RetryCommand, which resets
 * the flags and loads again. OnNavigatedTo separately sends the user to the login page when the
 * session has lapsed.
 */
using DralaVan.Modules.PerformBenefits.Models;
using System;
using System.Collections.Generic;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Helpers;
using System.Linq;
using System.Net.Http;
using System.Net;
using DralaVan.Modules.PerformBenefits.Services;
using DralaVan.Modules.PerformBenefits.ViewModels;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Logging;
using System.Threading.Tasks;
using System.Windows.Input;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared;
using Refit;

namespace DralaVan.Modules.PerformBenefits.ViewModels
{
	public class BenefitDetailsViewModel : ViewModelBase
	{
		private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
		private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
		private BenefitsModel _selectedBenefit;
		private RefreshObject _refreshObj;
		private BenefitDetailsDisplayModel _benefitDetailsModel;
		private bool _hasBenefitDetails;
		private string _titleText;
		private string _subTitleText;
		private bool _hasBeneficiaries;
		private bool _hasDependents;
		private bool _hasResources;
		private List<BenefitDetailsResourceViewModel> _benefitResources;
		private List<BenefitDetailsListItem> _benefitDetailsListItems;
		private List<BenefitDetailsDependent> _dependents;
		private List<BenefitDetailsBeneficiary> _beneficiaries;
		/// <summary>
		/// Must equal the PropertyName the server gives the provider phone item;
		/// BenefitDetailsResourceViewModel checks the same text to choose dialing over the browser.
		/// </summary>
		private const string ProviderPhoneNumber = "ProviderPhoneNumber";

		public double DependentDetailsHeight
		{
			get;
			private set;
		}

		public double BeneficiaryDetailsHeight
		{
			get;
			private set;
		}

		public Command GoBackCommand { get; }
		public ICommand RetryCommand { get; set; }
		public RefreshObject RefreshObj
		{
			get
			{
				return _refreshObj;
			}
			set
			{
				SetProperty(ref _refreshObj, value);
			}
		}

		public BenefitDetailsDisplayModel BenefitDetailsModel
		{
			get
			{
				return _benefitDetailsModel;
			}
			set
			{				
				SetProperty(ref _benefitDetailsModel, value);
			}
		}

		public bool HasBenefitDetails
		{
			get
			{
				return _hasBenefitDetails;
			}
			set
			{
				SetProperty(ref _hasBenefitDetails, value);
			}
		}

		public string TitleText
		{
			get { return _titleText; }
			set { SetProperty(ref _titleText, value); }
		}

		public string SubTitleText
		{
			get { return _subTitleText; }
			set { SetProperty(ref _subTitleText, value); }
		}

		public bool HasBeneficiaries
		{
			get
			{
				return _hasBeneficiaries;
			}
			set
			{
				SetProperty(ref _hasBeneficiaries, value);
			}
		}

		public bool HasDependents
		{
			get
			{
				return _hasDependents;
			}
			set
			{
				SetProperty(ref _hasDependents, value);
			}
		}

		public bool HasResources
		{
			get { 
				return _hasResources; 
			}
			set
			{ 
				SetProperty (ref _hasResources, value);
			}
		}

		public List<BenefitDetailsResourceViewModel> BenefitResources
		{
			get
			{
				return _benefitResources;
			}
			set
			{
				SetProperty(ref _benefitResources, value);
			}
		}

		public List<BenefitDetailsListItem> BenefitDetailsListItems
		{
			get
			{
				return _benefitDetailsListItems;
			}
			set
			{
				SetProperty(ref _benefitDetailsListItems, value);
			}
		}

		public List<BenefitDetailsDependent> Dependents
		{
			get
			{
				return _dependents;
			}
			set
			{
				SetProperty(ref _dependents, value);
			}
		}

		public List<BenefitDetailsBeneficiary> Beneficiaries
		{
			get
			{
				return _beneficiaries;
			}
			set
			{
				SetProperty(ref _beneficiaries, value);
			}
		}

		public BenefitDetailsViewModel(IMobileAuthHcmClient mobileAuthHcmClient, IAppUtil appUtil, ILogger logger)
		{
			_mobileAuthHcmClient = mobileAuthHcmClient;
			_appUtil = appUtil;
			_logger = logger;
			// Starts with the no-records text visible and no retry, which is the same state
			// RetryCommand restores before each reload.
			RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
			GoBackCommand = new Command(GoBack);			
			RetryCommand = new Command(async () =>
			   {
				   RefreshObj.IsNoRecordsTextVisible = true;
				   RefreshObj.DataRefresh = false;
				   await LoadDetails();
			   });
		}

		private async void GoBack()
		{
			// In Shell navigation, ".." goes back one page.
			await Shell.Current.GoToAsync("..");
		}

		public async void OnNavigatedTo()
		{
			// The session is checked here, but ApplyQueryAttributes may already have started LoadDetails for
			// this navigation, so an expired session can still send one request.
			if (!await _appUtil.HasValidSession())
			{
				await _appUtil.ShowLoginPage();
				return;
			}
		}

		public override void ApplyQueryAttributes(IDictionary<string, object> parameters)
		{
			base.ApplyQueryAttributes(parameters);
			// The query of a way back to this page holds no benefit: the details stay as loaded.
			if (!parameters.TryGetValue("selectedBenefit", out var selectedBenefit))
				return;
			_selectedBenefit = selectedBenefit as BenefitsModel;
			// Not awaited: ApplyQueryAttributes is synchronous; LoadDetails itself shows the retry
			// when the server cannot be reached.
			LoadDetails();
		}

		private async Task LoadDetails()
		{
			// Cleared first so earlier details are hidden while the new request runs.
			HasBenefitDetails = false;
			HttpResponseMessage response = null;
			try
			{
				// The request uses the selected client's id, the employee uid (read through
				// .Value, so it must be set) and the benefit's election id.
				response = await _mobileAuthHcmClient.CreateService<IBenefits>().GetBenefitDetails(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, _selectedBenefit.BenefitElectionID);
			}
			catch (AppNetworkError)
			{
				// An unreachable server takes the failed answer's branch below; the error has reported itself.
			}
			// There are three outcomes: OK with at least one item shows the details, OK with no
			// items marks no data found, and any other status or no response turns on the retry
			// state.
			if(response?.StatusCode == HttpStatusCode.OK)
			{
				BenefitDetailsModel = await ServiceHelper<BenefitDetailsDisplayModel>.ReadResponse(response);
				if(BenefitDetailsModel != null && BenefitDetailsModel.BenefitDetailsListItem.Count>0)
				{
					HasBenefitDetails = true;
					RefreshObj.IsNoRecordsTextVisible = false;
					BuildDisplay();
				}
				else
				{
					HasBenefitDetails = false;
					BenefitDetailsModel = null;
					RefreshObj.IsNoDataFound = true;
				}
			}
			else
			{
				HasBenefitDetails = false;
				BenefitDetailsModel = null;
				RefreshObj.DataRefresh = true;
				RefreshObj.IsNoRecordsTextVisible = false;
			}
		}

		/// <summary>
		/// LoadDetails calls this only after confirming a non-null model with at least one detail
		/// item, so the later direct reads of BenefitDetailsModel need no null check.
		/// </summary>
		private void BuildDisplay()
		{
			var resourceList = new List<BenefitDetailsResourceViewModel>();
			var detailsList = new List<BenefitDetailsListItem>();

			if (BenefitDetailsModel?.BenefitDetailsListItem != null)
			{
				foreach (var detailItem in BenefitDetailsModel.BenefitDetailsListItem)
				{
					// A provider phone item leaves the detail rows and joins the resources with
					// IsResource false, so tapping it dials; a blank phone value is dropped.
					if (detailItem.PropertyName == ProviderPhoneNumber)
					{
						if (!string.IsNullOrWhiteSpace(detailItem.PropertyValue))
						{
							resourceList.Add(new BenefitDetailsResourceViewModel(_logger, new Models.BenefitDetailsResource { ResourceName = detailItem.PropertyName, Url = detailItem.PropertyValue, IsResource = false }));
						}
					}
					else
					{
						// Every other item is copied into a new row with HasNote taken from
						// whether the note is non-empty, e.g. a note of "" gives false.
						detailsList.Add(new BenefitDetailsListItem { PropertyName = detailItem.PropertyName, PropertyValue = detailItem.PropertyValue, PropertyNote = detailItem.PropertyNote, HasNote = !string.IsNullOrEmpty(detailItem.PropertyNote) });
					}
				}
			}
			if(BenefitDetailsModel?.Resources != null)
			{
				foreach (var resource in BenefitDetailsModel.Resources)
				{
					// Only entries with IsResource false are kept, which is the only kind LoadLink
					// acts on.
					if (!resource.IsResource)
					{
						resourceList.Add(new BenefitDetailsResourceViewModel(_logger, resource));
					}
				}
			}
			var model = BenefitDetailsModel;
			// A null list and an empty list both give false.
			HasBeneficiaries = model != null && model.Beneficiaries?.Count > 0;
			HasDependents = model != null && model.Dependents?.Count > 0;
			HasResources = resourceList?.Count > 0;

			// These passes change the server's objects in place before they are bound.
			if (HasDependents)
			{
				BenefitDetailsModel.Dependents.ForEach(e =>
				{
					e.IsMiddleNameVisible = string.IsNullOrWhiteSpace(e.MiddleName) ? false : true;
				});
				BenefitDetailsModel.Dependents.ForEach(e =>
				{
					// A missing physician id becomes the literal text "empty".
					e.PrimaryCarePhysicianId = string.IsNullOrEmpty(e.PrimaryCarePhysicianId) ? "empty" : e.PrimaryCarePhysicianId;
				});
			}

			if (HasBeneficiaries)
			{
				BenefitDetailsModel.Beneficiaries.ForEach(e =>
				{
					e.IsMiddleNameVisible = string.IsNullOrWhiteSpace(e.MiddleName) ? false : true;
				});
			}

			Dependents = BenefitDetailsModel.Dependents;
			Beneficiaries = BenefitDetailsModel.Beneficiaries;
			BenefitDetailsListItems = detailsList;
			BenefitResources = resourceList;
			// The title falls back in order: the plan name, then "FSA" when the benefit type
			// contains that text, then the localized NotAvailable text.
			TitleText = _selectedBenefit?.PlanName != null ? _selectedBenefit.PlanName : _selectedBenefit.BenefitType.Contains("FSA") ? "FSA" : ResourceHelper.GetText("NotAvailable");
			// The subtitle takes the value of the "Employee Deduction Amount" row, else the "Your
			// Contribution" row; if neither row exists, the argument is null and the subtitle is
			// an empty string.
			SubTitleText = String.Format("{0:0.00}", detailsList.Where(e => e.PropertyName == "Employee Deduction Amount").FirstOrDefault() != null ? detailsList.Where(e => e.PropertyName == "Employee Deduction Amount").FirstOrDefault()?.PropertyValue : detailsList.Where(e => e.PropertyName == "Your Contribution").FirstOrDefault()?.PropertyValue);
		}	
	}
}
