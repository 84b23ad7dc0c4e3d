/*
 * Marks a stored immunization document as an image when its URL ends in a png, jpg or jpeg
 * extension.
 */
using System;

namespace DralaVan.Modules.MyProfile.Models.Immunization
{
    public class ImmunizationDocument
    {
        public string FileName { get; set; }
        public string FileUrl { get; set; }
        /// <summary>
        /// Lowercasing first makes the extension match case-insensitive, so a URL ending in ".JPG"
        /// counts as an image.
        /// </summary>
        public bool IsImageFile => FileUrl.ToLower().EndsWith(".png") || FileUrl.ToLower().EndsWith(".jpg") || FileUrl.ToLower().EndsWith(".jpeg");
    }
}
