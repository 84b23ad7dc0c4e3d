/*
 * Request body for the photo upload call: file name and content as strings, plus client, company
 * and employee ids.
 */
namespace DralaVan.Modules.MyProfile.Models
{
    public class UploadPhotoRequestModel
    {
        public string FileName { get; set; }
        public int ClientId { get; set; }
        public int CompanyId { get; set; }
        public long EmployeeUId { get; set; }
        public string File { get; set; }
    }
}
