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

        public EmployeeInfo()
        {
        }

        public EmployeeInfo(EmployeeInfo employeeInfo)
        {
            EmployeeUid = employeeInfo.EmployeeUid;
            FirstName = employeeInfo.FirstName;
            LastName = employeeInfo.LastName;
        }
    }
}
