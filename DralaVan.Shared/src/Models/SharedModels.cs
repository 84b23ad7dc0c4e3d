using Refit;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Enums;
using Newtonsoft.Json;

namespace DralaVan.Shared.Models
{
    /// <summary>
    /// The device's push registration, sent to CreateorUpdateDeviceRegistration.
    /// </summary>
    public class DeviceRegistration
    {
        [JsonProperty("platform")]
        public string Platform { get; set; }

        [JsonProperty("deviceToken")]
        public string DeviceToken { get; set; }

        [JsonProperty("tags")]
        public Tag Tags { get; set; }

        [JsonProperty("registrationId")]
        public string RegistrationId { get; set; }
    }

    public class RefreshTokenRequestModel
    {
        [AliasAs("grant_type")]
        public string GrantType { get; set; } = "refresh_token";

        [AliasAs("refresh_token")]
        public string RefreshToken { get; set; }
    }

    public class ExchangeTokenRequestModel
    {
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }
    }

    /// <summary>
    /// One dashboard tile: the feature it opens and the text it shows.
    /// </summary>
    public partial class FeatureDataModel : ObservableObject
    {
        public AppFeature AppFeature { get; set; }
        [ObservableProperty] private string _title;
        [ObservableProperty] private string _description;
        [ObservableProperty] private string _imageName;
        [ObservableProperty] private string _dataRow1;
        [ObservableProperty] private bool _isLoading;
        [ObservableProperty] private bool _shouldRefreshTile;
    }

    /// <summary>
    /// The identity provider a single-sign-on user signs in with.
    /// </summary>
    public class SSOIdentityProviderInfo
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>Addresses the provider returns to once the user has signed in.</summary>
        [JsonProperty("callbackUrls")]
        public string[] CallbackUrls { get; set; }
    }

    /// <summary>
    /// One choice of an ItemLookupView list.
    /// </summary>
    public partial class LookupItem : ObservableObject
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("categoryId")]
        public string CategoryId { get; set; }

        public string ItemType { get; set; }

        [ObservableProperty] private string _displayName;
        [ObservableProperty] private bool _isSelected;
    }

    public partial class CheckBoxListItem : ObservableObject
    {
        public string Id { get; set; }
        [ObservableProperty] private string _displayName;
        [ObservableProperty] private bool _isChecked;
    }

    public class FilterType
    {
        public string Name { get; set; }
        public bool IsSelected { get; set; }
    }

    public class UserBusinessNameModel
    {
        [JsonProperty("employeeUid")]
        public long EmployeeUid { get; set; }

        [JsonProperty("businessName")]
        public string BusinessName { get; set; }
    }

    /// <summary>
    /// A member of the manager's team.
    /// </summary>
    public class MyTeamModel
    {
        [JsonProperty("employeeUid")]
        public long EmployeeUid { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("profilePicture")]
        public string ProfilePicture { get; set; }

        public string ProfilePictureFormatted => ProfilePicture;

        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        [JsonProperty("clientId")]
        public int ClientId { get; set; }

        public string NameFormatted => $"{FirstName} {LastName}";

        public string FormatedEEInfo => $"EE#{EmployeeNumber} - {ClientId}";
    }
}
