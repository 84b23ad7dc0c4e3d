namespace DralaVan.Shared.Models.ManageEmployees
{
    /// <summary>
    /// The employee a manager screen is about; the copy constructor hands it on to the next screen's info.
    /// </summary>
    public class EmployeeInfo
    {
        public long EmployeeUid { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmployeeName => $"{FirstName} {LastName}";
        public string EmployeeNumber { get; set; }
        public int ClientId { get; set; }

        public EmployeeInfo()
        {
        }

        /// <summary>The manager lists (TimeCard's Manage* views) open ManageEmployee with one of these.</summary>
        public EmployeeInfo(long employeeUid, string firstName, string lastName, string employeeNumber, int clientId)
        {
            EmployeeUid = employeeUid;
            FirstName = firstName;
            LastName = lastName;
            EmployeeNumber = employeeNumber;
            ClientId = clientId;
        }

        public EmployeeInfo(EmployeeInfo employeeInfo)
        {
            EmployeeUid = employeeInfo.EmployeeUid;
            FirstName = employeeInfo.FirstName;
            LastName = employeeInfo.LastName;
        }
    }
}
