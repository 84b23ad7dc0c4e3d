/*
 * Holds one recorded time card approval. Two of its properties raise change notifications for
 * bound views.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
namespace DralaVan.Shared.Models.TimeCard
{
    public class TimeCardApprovalResponse : ObservableObject
    {
        /// <summary>
        /// This field and _formattedApprovalText are public, so writing them directly skips the
        /// change notification SetProperty raises.
        /// </summary>
        public bool _isFormattedApprovedStringVisibile;
        public bool IsFormattedApprovedStringVisibile
        {
            get => _isFormattedApprovedStringVisibile;
            set => SetProperty(ref _isFormattedApprovedStringVisibile, value);
        }

        public string _formattedApprovalText;
        public string UserName { get; set; }
        public DateTime DateApproved { get; set; }
        /// <summary>
        /// Formats DateApproved as it is stored and adds a literal "ET" without converting. For
        /// example, 14:05 gives "2:05 PM ET on " followed by the month, day and year.
        /// </summary>
        public string DateApprovedString => $"{DateApproved.ToString("h:mm tt")} ET on {DateApproved.ToString("MMMM d, yyyy")}";

        public string FormattedApprovalText
        {
            get => _formattedApprovalText; set => SetProperty(ref _formattedApprovalText, value);
        }
    }
}
