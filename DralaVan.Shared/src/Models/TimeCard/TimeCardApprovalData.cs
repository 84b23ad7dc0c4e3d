/*
 * Records one approval of an employee's time card for a period, with who approved it and when. It
 * derives a readable approval-time string and exposes FormattedApprovalText as an observable
 * property, so bound views refresh when it is set.
 */
using Newtonsoft.Json;
using System;
using DralaVan.Shared.Data;
using DralaVan.Shared.Data.Models;
using DralaVan.Shared.Helpers;
using SQLiteNetExtensions.Attributes;

namespace DralaVan.Shared.Models.TimeCard
{
    public class TimeCardApprovalData : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
    {
        public Guid PunchProcessSetId { get; set;}
        public int ClientId { get; set;}
        public long EmployeeUid { get; set;}
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public Guid Id { get; set;}
        public Guid UserKey { get; set;}
        public string UserId {get;set;}
        public string UserName {get;set;}
        public DateTime DateApproved { get; set;}
		/// <summary>
		/// "ET" is literal text; DateApproved is formatted as stored, without conversion.
		/// </summary>
		public string DateApprovedString => $"{DateApproved:h:mm tt} ET on {DateApproved.ToString("MMMM d, yyyy")}";
		public string _formattedApprovalText;
		public string FormattedApprovalText 
		{
			get => _formattedApprovalText;
			// SetProperty raises change notifications only when the new value differs from the
			// current one.
			set => SetProperty(ref _formattedApprovalText, value);
		}
	}
}
