using System;
using System.Collections.Generic;

namespace DralaVan.Modules.Schedule.Models
{
	/// <summary>
	/// Holds a location's full record: identity, address and contact details, time zone and notes,
	/// company and status flags, and arrival and departure allowances in minutes. It also keeps
	/// manager data both as a list with combined name and email strings and as single manager
	/// fields, plus an employee count and optional coordinates with route options.
	/// </summary>
	public class LocationModel
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public string LocationCode { get; set; }
		public string AddressLine1 { get; set; }
		public string AddressLine2 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string ZipCode { get; set; }
		public string Country { get; set; }
		public string Phone { get; set; }
		public string Fax { get; set; }
		public string TimeZone { get; set; }
		public string Notes { get; set; }
		public Guid CompanyId { get; set; }
		public bool Primary { get; set; }
		public bool Inactive { get; set; }
		public int ArrivalEarlierInMinutes { get; set; }
		public int DepartureAfterInMinutes { get; set; }
		/// <summary>
		/// The list of manager ids sits alongside the single ManagerId, ManagerName and
		/// ManagerEmail below. Code must read whichever form is filled in.
		/// </summary>
		public List<Guid> Managers { get; set; }
		public string ManagersName { get; set; }
		public string ManagersEmail { get; set; }
		public string Type { get; set; }
        public Guid ManagerId { get; set; }
        public string ManagerName { get; set; }
        public string ManagerEmail { get; set; }
		public int EmployeesCount { get; set; }
        /// <summary>
        /// Latitude and Longitude are nullable, so a location without coordinates keeps null
        /// instead of 0,0.
        /// </summary>
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public bool DoNotCalcDistance { get; set; }
        public bool AvoidTollRoads { get; set; }
	}
}
