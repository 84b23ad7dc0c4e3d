/*
 * Pairs an acknowledgment text with its request id; the toolkit generates a change-notifying
 * IsAcknowledged property from the _isAcknowledged field.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Modules.TimeOff.Models {
    public partial class TimeOffAcknowledgement : ObservableObject {
        public string AcknowledgmentId { get; set; }
        public string TimeOffRequestId { get; set; }
        public string Acknowledgment { get; set; }
        [ObservableProperty]
        public bool _isAcknowledged;
    }
}
