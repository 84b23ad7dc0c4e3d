/*
 * Drives an employee profile page in a .NET MAUI Shell app. Shell hands over query values through
 * ApplyQueryAttributes, which starts LoadDataAsync for the given employee id. LoadDataAsync
 * fetches the profile through the company directory service, applies the per-field visibility from
 * directory configuration, and fills the bound display properties. The phone number is formatted
 * here as well. The tap commands open a tel: or mailto: link in the web view, or open the same
 * profile route again for the manager. RefreshObj carries the shared no-records and refresh state
 * that both the load path and HandleError change.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using DralaVan.Modules.CompanyDirectory.Models;
using DralaVan.Modules.CompanyDirectory.Services;
using DralaVan.Shared;
using DralaVan.Shared.Models.CompanyDirectory;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.CompanyDirectory.Helpers;
using System;
using DralaVan.Shared.Config;
using System.Text.RegularExpressions;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using IWebView = DralaVan.Shared.PlatformInterfaces.IWebView;

namespace DralaVan.Modules.CompanyDirectory.ViewModels
{
#pragma warning disable CS0618 // Type or member is obsolete
    public partial class EmployeeProfileViewModel : ViewModelBase, IQueryAttributable
#pragma warning restore CS0618 // Type or member is obsolete
    {
        #region Fields and Properties

        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IAppConfiguration _appConfig;
        private readonly IAppSettings _appSettings;
        private readonly IWebView _webView;

        /// <summary>
        /// Set at the start of each load, cleared by HandleError, and passed as "navigatedFrom"
        /// when moving to the manager's profile.
        /// </summary>
        public string EmployeeId;

        /// <summary>
        /// Copied from the loaded profile and sent as the "employee" query value by
        /// navigateToManager.
        /// </summary>
        public string ManagerId;

        /// <summary>
        /// True when the profile has no phone or its length is neither 10 nor 11; set only by
        /// FormatPhoneNumber.
        /// </summary>
        public bool noWorkPhone;

        /// <summary>
        /// True when the loaded profile has no work email; set only when the email field is
        /// visible.
        /// </summary>
        public bool noWorkEmail;

        /// <summary>
        /// Holds the DataRefresh and IsNoRecordsTextVisible flags and NoRecordsText, which
        /// LoadDataAsync and HandleError change in place rather than replacing the object.
        /// </summary>
        [ObservableProperty]
        private RefreshObject _refreshObj;

        [ObservableProperty]
        private bool _hasEmployeeData;

        [ObservableProperty]
        private bool _hasManager;

        [ObservableProperty]
        private string _noRecordsText;

        [ObservableProperty]
        private string _workPhoneNumberExtension;

        [ObservableProperty]
        private string _workPhone;

        [ObservableProperty]
        private string _workPhoneDisplay;

        [ObservableProperty]
        private bool _isWorkPhoneVisible;

        [ObservableProperty]
        private string _workLocation;

        [ObservableProperty]
        private bool _isWorkLocationVisible;

        [ObservableProperty]
        private string _workEmail;

        [ObservableProperty]
        private bool _isWorkEmailVisible;

        [ObservableProperty]
        private string _department;

        [ObservableProperty]
        private bool _isDepartmentVisible;

        [ObservableProperty]
        private string _jobTitle;

        [ObservableProperty]
        private bool _isJobTitleVisible;

        [ObservableProperty]
        private string _employeeName;

        [ObservableProperty]
        private string _managerName;

        /// <summary>
        /// Assigned only while still null, so once a picture is set, later loads on this instance
        /// do not change it.
        /// </summary>
        [ObservableProperty]
        private ImageSource _profilePictureUrl;

        [ObservableProperty]
        private ImageSource _managerProfilePictureUrl;

        [ObservableProperty]
        private bool _isProfilePictureVisible;

        [ObservableProperty]
        private bool _isSeparatorOneVisible;

        [ObservableProperty]
        private bool _isSeparatorTwoVisible;

        /// <summary>
        /// Filled only when the incoming query has a non-empty "navigatedFrom" string, so an
        /// earlier value stays otherwise.
        /// </summary>
        [ObservableProperty]
        private string _navigatedFromID;

        [ObservableProperty]
        private bool _hasWorkPhone;

        [ObservableProperty]
        private bool _hasWorkEmail;

        public ICommand WorkPhoneTapped { get; set; }
        public ICommand WorkEmailTapped { get; set; }
        public ICommand ManagerTapped { get; set; }

        #endregion

        public EmployeeProfileViewModel(
            IMobileAuthHcmClient mobileAuthHcmClient,
            IAppUtil appUtil,
            ILogger logger,
            IActivityIndicator activityIndicator,
            IAppConfiguration appConfig,
            IAppSettings appSettings,
            IWebView webView)
        {
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _appUtil = appUtil;
            _logger = logger;
            _appConfig = appConfig;
            _appSettings = appSettings;
            _activityIndicator = activityIndicator;

            _webView = webView;

            // Starts with the no-records text shown and no refresh requested, which matches the
            // state LoadDataAsync resets to before each request.
            RefreshObj = new RefreshObject
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };

            WorkPhoneTapped = new Command(() =>
            {
                // WorkPhone stays null until FormatPhoneNumber accepts a 10- or 11-character
                // number, so tapping before then does nothing.
                if (WorkPhone == null)
                    return;
                // Dashes are stripped and +1 is prefixed, e.g. "555-123-4567" becomes
                // "tel:+15551234567".
                _webView.LoadWebView($"tel:{ "+1" + Regex.Replace(WorkPhone, "-", "")}");
            });

            WorkEmailTapped = new Command(() =>
            {
                // The placeholder text written into WorkEmail when the profile has none is matched
                // here so that it is never opened as an address.
                if (WorkEmail == TextHelper.GetText("NoWorkEmail"))
                    return;
                _webView.LoadWebView($"mailto:{ WorkEmail }");
            });

            ManagerTapped = new Command(navigateToManager);
        }

        /// <summary>
        /// Resets the refresh state, requests the profile, and fills display properties only when
        /// the response succeeds and carries a profile Id; a failed or null response leaves the
        /// no-records text visible.
        /// </summary>
        public async Task LoadDataAsync(string empId)
        {
            RefreshObj.DataRefresh = false;
            RefreshObj.IsNoRecordsTextVisible = true;
            EmployeeId = empId;

            try
            {
                var response = await _mobileAuthHcmClient.CreateService<ICompanyDirectory>().GetEmployeeProfile(EmployeeId);

                if (response != null && response.IsSuccessStatusCode)
                {
                    var profile = await ServiceHelper<DirectoryEmployeeProfileModel>.ReadResponse(response);

                    // Cleared before the Id check so that a missing profile hides any data shown
                    // by an earlier load.
                    HasEmployeeData = false;

                    if (profile == null || profile.Id == null)
                    {
                        RefreshObj.NoRecordsText = TextHelper.GetText("NoEmployeeProfileRecord");
                        return;
                    }

                    // Must run before the Is*Visible checks below, because each field is only
                    // filled when its flag is on.
                    SetFieldVisibility();

                    RefreshObj.IsNoRecordsTextVisible = false;
                    HasEmployeeData = true;

                    // Null names become empty, e.g. FirstName null and LastName "Smith" give "
                    // Smith".
                    EmployeeName = (profile.FirstName ?? string.Empty) + " " + (profile.LastName ?? string.Empty);

                    if (IsJobTitleVisible)
                        JobTitle = string.IsNullOrEmpty(profile.JobTitle) ? TextHelper.GetText("NoJobTitle") : profile.JobTitle;

                    ManagerName = string.IsNullOrEmpty(profile.ManagerId) ? TextHelper.GetText("NA") : profile.ManagerName;

                    // Only null and the empty GUID text count as no manager here, while
                    // ManagerName above tests for null or empty.
                    HasManager = profile.ManagerId != null && profile.ManagerId != Guid.Empty.ToString();

                    if (IsDepartmentVisible)
                    {
                        // With DepartmentCode "D10" and description "Finance" this shows "D10 -
                        // Finance"; a missing code shows the NA text even when a description
                        // exists.
                        if (!string.IsNullOrEmpty(profile.DepartmentCode))
                            Department = $"{profile.DepartmentCode} - {profile.DepartmentDescription}";
                        else
                            Department = TextHelper.GetText("NA");
                    }

                    if (IsWorkLocationVisible)
                        WorkLocation = string.IsNullOrEmpty(profile.WorkLocation) ? TextHelper.GetText("NA") : profile.WorkLocation;

                    ManagerId = profile.ManagerId;

                    if (IsWorkPhoneVisible)
                        FormatPhoneNumber(profile);

                    if (IsWorkEmailVisible)
                    {
                        HasWorkEmail = !string.IsNullOrEmpty(profile.WorkEmail);
                        WorkEmail = HasWorkEmail ? profile.WorkEmail : TextHelper.GetText("NoWorkEmail");
                        noWorkEmail = string.IsNullOrEmpty(profile.WorkEmail);
                    }

                    if (ProfilePictureUrl == null && IsProfilePictureVisible)
                        ProfilePictureUrl = profile.ProfilePicture;

                    if (ManagerProfilePictureUrl == null && IsProfilePictureVisible)
                    {
                        // The IsBrideLor setting picks which configured base URL is used; the
                        // manager id is then substituted into the photo path.
                        var prefix = _appSettings.IsBrideLor ? _appConfig.InternalApimUrl : _appConfig.ApimUrl;
                        ManagerProfilePictureUrl = prefix + "/hrpprivate/v1/orgchart/employees/{employeeId}/photo".Replace("{employeeId}", profile.ManagerId);
                    }

                    // set visibility
                    if (!IsDepartmentVisible && !IsWorkLocationVisible)
                        IsSeparatorOneVisible = false;
                    else
                        IsSeparatorOneVisible = true;

                    if (!IsWorkEmailVisible && !IsWorkPhoneVisible)
                        IsSeparatorTwoVisible = false;
                    else
                        IsSeparatorTwoVisible = true;


                }
            }
            catch (AppNetworkError ane)
            {
                _logger.ReportException(ane);
            }
            catch (Exception exc)
            {
                _logger.ReportException(exc);
                HandleError(exc);
            }
        }

        /// <summary>
        /// Puts the page into the refresh state: clears both ids, hides the no-records text and
        /// sets DataRefresh so the view can offer a retry.
        /// </summary>
        public void HandleError(Exception exc)
        {
            HasEmployeeData = false;
            ManagerId = string.Empty;
            EmployeeId = string.Empty;
            RefreshObj.IsNoRecordsTextVisible = false;
            RefreshObj.DataRefresh = true;
        }

        #region Private
        /// <summary>
        /// Maps configured field ids 1 to 6 onto the visibility flags; ids outside that range are
        /// ignored, and a flag whose id is not in the list keeps its previous value. Without a
        /// configuration or field list, every field is shown.
        /// </summary>
        private void SetFieldVisibility()
        {
            if (_appUtil.DirectoryConfiguration != null && _appUtil.DirectoryConfiguration.Fields != null)
            {
                foreach (FieldConfiguration field in _appUtil.DirectoryConfiguration.Fields)
                {
                    switch (field.FieldId)
                    {
                        case 1:
                            IsProfilePictureVisible = field.IsEnabled;
                            break;
                        case 2:
                            IsJobTitleVisible = field.IsEnabled;
                            break;
                        case 3:
                            IsDepartmentVisible = field.IsEnabled;
                            break;
                        case 4:
                            IsWorkLocationVisible = field.IsEnabled;
                            break;
                        case 5:
                            IsWorkPhoneVisible = field.IsEnabled;
                            break;
                        case 6:
                            IsWorkEmailVisible = field.IsEnabled;
                            break;
                    }
                }
            }
            else
            {
                IsProfilePictureVisible = true;
                IsJobTitleVisible = true;
                IsDepartmentVisible = true;
                IsWorkLocationVisible = true;
                IsWorkPhoneVisible = true;
                IsWorkEmailVisible = true;
            }
        }

        /// <summary>
        /// Accepts only 10 or 11 characters; for 11 the first character is dropped. For example
        /// "15551234567" becomes "5551234567" and then "555-123-4567". Extension "12" is appended
        /// after the localized Extension label. Only the length is checked, not the characters.
        /// </summary>
        private void FormatPhoneNumber(DirectoryEmployeeProfileModel profile)
        {
            HasWorkPhone = !string.IsNullOrEmpty(profile.WorkPhone);

            if (!HasWorkPhone)
            {
                WorkPhoneDisplay = TextHelper.GetText("NoWorkPhone");
                noWorkPhone = true;
                WorkPhoneNumberExtension = string.Empty;
                return;
            }

            // Lengths other than 10 or 11 are treated like a missing phone, so Substring below
            // cannot go out of range.
            if (profile.WorkPhone.Length != 10 && profile.WorkPhone.Length != 11)
            {
                WorkPhoneDisplay = TextHelper.GetText("NoWorkPhone");
                WorkPhoneNumberExtension = string.Empty;
                noWorkPhone = true;
                return;
            }

            var workPhone = profile.WorkPhone.Length == 11 ? profile.WorkPhone.Substring(1, 10) : profile.WorkPhone;

            WorkPhone = $"{workPhone.Substring(0, 3)}-{workPhone.Substring(3, 3)}-{workPhone.Substring(6, 4)}";
            noWorkPhone = false;
            WorkPhoneNumberExtension = string.IsNullOrEmpty(profile.WorkPhoneNumberExtension) ? string.Empty : string.Format(TextHelper.GetText("Extension") + " {0}", profile.WorkPhoneNumberExtension);
            WorkPhoneDisplay = $"{ WorkPhone } { WorkPhoneNumberExtension }";
        }

        /// <summary>
        /// Opens the EmployeeProfile route again with the manager as "employee" and the current
        /// employee as "navigatedFrom", so ApplyQueryAttributes runs for the manager.
        /// </summary>
        private async void navigateToManager()
        {
            var navigationParameters = new Dictionary<string, object> {
                { "employee", ManagerId },
                { "navigatedFrom", EmployeeId },
            };
            await Shell.Current.GoToAsync("EmployeeProfile", navigationParameters);
        }

        #endregion

        #region Navigation Events
        /// <summary>
        /// "navigatedFrom" is optional, but "employee" is read with the indexer and throws
        /// KeyNotFoundException if Shell does not pass it.
        /// </summary>
        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            var navigatedFrom = query.TryGetValue("navigatedFrom", out object navigatedFromParameter) ? navigatedFromParameter : null;
            var navigatedFromString = navigatedFrom as string;

            if (!string.IsNullOrEmpty(navigatedFromString))
            {
                NavigatedFromID = navigatedFromString;
            }
            var empId = query["employee"] as string;
            // Not awaited, so this returns before the profile arrives; LoadDataAsync catches its
            // own exceptions.
            LoadDataAsync(empId);
        }


        #endregion
    }
}
