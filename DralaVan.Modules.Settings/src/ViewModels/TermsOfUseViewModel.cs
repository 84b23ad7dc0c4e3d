/*
 * Builds the terms-of-use accordion entries once, in the constructor, from localized resource
 * strings, and exposes a command that opens the license agreement page in the injected browser.
 * The number of entries comes from counting platform-specific description keys, so adding a
 * resource pair adds an entry without any code change. Entries on both platforms use the same
 * titleTermsOfUse{i} titles but take either Apple or Android descriptions.
 */
#region Usings
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using DralaVan.Modules.Settings.Models;
using DralaVan.Modules.Settings.Helpers;
using DralaVan.Shared.Config;
using DralaVan.Shared.ViewModels;
#endregion

namespace DralaVan.Modules.Settings.ViewModels
{
    public partial class TermsOfUseViewModel : ViewModelBase
    {
        private readonly IAppConfiguration _appConfig;
        private readonly IBrowser _browser;
        #region Observable Properties

        [ObservableProperty]
        private List<AccordianModel> _tosData;

        /// <summary>
        /// Wraps the generated TosData property, so assigning ToS raises the change notification
        /// that the view binds to.
        /// </summary>
        public List<AccordianModel> ToS
        {
            get => TosData;
            private set => TosData = value;
        }

#endregion

#region Constructors

        public TermsOfUseViewModel(IAppConfiguration appConfig, IBrowser browser)
        {
            _appConfig = appConfig;
            _browser = browser;
            LoadTermsOfUseData();
        }


        /// <summary>
        /// On platforms other than iOS and Android the list stays empty; after loading, the entries
        /// whose titles match the localized third and first titles get the consent flag and the
        /// EULA flag.
        /// </summary>
        private void LoadTermsOfUseData()
        {
            ToS = new List<AccordianModel>();
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                LoadiOSTermsOfUseData();
            }
            else if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                LoadAndroidTermsOfUseData();
            }
            (ToS?.FirstOrDefault(e => e.Title == TextHelper.GetText("titleTermsOfUse3"))).IsConcentToUseOfContent = true;
            (ToS?.FirstOrDefault(e => e.Title == TextHelper.GetText("titleTermsOfUse1"))).IsEULA = true;
        }

        private void LoadiOSTermsOfUseData()
        {
            ToS = new List<AccordianModel>();
            // With three keys containing "descTermsOfUseApple", Range(1, 3) yields entries that
            // pair titleTermsOfUse1 to 3 with descTermsOfUseApple1 to 3.
            ToS.AddRange(Enumerable.Range(1, TextHelper.GetKeyCount("descTermsOfUseApple")).Select(i => new AccordianModel(title: TextHelper.GetText(key: $"titleTermsOfUse{i}"), desc: TextHelper.GetText(key: $"descTermsOfUseApple{i}"))));
        }

        private void LoadAndroidTermsOfUseData()
        {
            ToS = new List<AccordianModel>();
            ToS.AddRange(Enumerable.Range(1, TextHelper.GetKeyCount("descTermsOfUseAndroid")).Select(i => new AccordianModel(title: TextHelper.GetText(key: $"titleTermsOfUse{i}"), desc: TextHelper.GetText(key: $"descTermsOfUseAndroid{i}"))));

        }
#endregion

#region Commands

        [RelayCommand]
        private void UserNavigation()
        {
            _browser.OpenAsync("https://hcm.zallaria.com/Portal/#/end-user-license-agreement".ToString());
        }
#endregion
    }
}
