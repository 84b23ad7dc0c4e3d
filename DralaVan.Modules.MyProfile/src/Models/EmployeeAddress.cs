namespace DralaVan.Modules.MyProfile.Models
{
    public class EmployeeAddress
    {
        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }

        public string County { get; set; }

        public string Country { get; set; }
    }
}
