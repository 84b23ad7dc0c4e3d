/*
 * One file attached to an immunization record, with a URL, a name, string content and an
 * ImageSource for display.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.MyProfile.Models.Immunization
{
    public class ImmunizationDocument
    {
        public string Id { get; set; }
        public string FileUrl { get; set; }
        public string FileName { get; set; }
        public string File { get; set; }
        public bool IsImageFile
        {
            get
            {
                // Any name that does not end in .pdf counts as an image: "scan.PDF" gives false,
                // "card.jpg" gives true, and a null name gives false.
                return FileName != null && !FileName.ToLower().EndsWith(".pdf");
            }
        }
        public ImageSource ImmunizationImageSource { get; set; }
    }
}
