/*
 * MVVM model for one MFA phone number. The number, its id and whether voice and text are enabled
 * are bound from JSON, while the checked flags hold UI selection state.
 */
using System.Net.Http;
using Newtonsoft.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;


namespace DralaVan.Modules.Auth.Models
{
    public partial class MFAPhoneNumber : ObservableObject
    {
        /// <summary>
        /// The toolkit source generator produces an IsTextChecked property that raises change
        /// notifications; IsCallChecked is a plain property and raises none.
        /// </summary>
        [ObservableProperty]
        private bool _isTextChecked;

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }

        [JsonProperty("phoneNumberId")]
        public int PhoneNumberId { get; set; }
        [JsonProperty("enableVoice")]
        public bool EnableVoice { get; set; }

        [JsonProperty("enableText")]
        public bool EnableText { get; set; }

        /// <summary>
        /// True only for a non-null number with voice enabled; an empty string still counts as
        /// present.
        /// </summary>
        public bool HasPhoneNumberForCall => (PhoneNumber != null && EnableVoice);
        public bool HasPhoneNumberForText => (PhoneNumber != null && EnableText);

        public bool IsCallChecked { get; set; }

    }
}
