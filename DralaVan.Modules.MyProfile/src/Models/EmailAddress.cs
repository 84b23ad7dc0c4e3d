namespace DralaVan.Modules.MyProfile.Models
{
    public class EmailAddress
    {
        public string Email { get; set; }

        public string EmailType { get; set; }

        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }
    }
}
