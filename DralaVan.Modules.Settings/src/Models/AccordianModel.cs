/*
 * Holds one expandable entry with a title and a description, plus flags for the extra links it
 * shows.
 */
namespace DralaVan.Modules.Settings.Models
{
    public partial class AccordianModel
    {
        public AccordianModel(string title, string desc, bool isRedirectToPrivacyPolicyButtonVisible = false, bool IsRedirectEULAVisible = false)
        {
            // The two optional arguments set IsConcentToUseOfContent and IsEULA; the app store and
            // feedback link flags keep their default of false.
            Title = title; Description = desc; IsConcentToUseOfContent = isRedirectToPrivacyPolicyButtonVisible; IsEULA = IsRedirectEULAVisible;
        }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool IsConcentToUseOfContent { get; set; }
        public bool IsEULA { get; set; }
        public bool IsAppStoreLinkVisible { get; set; }
        public bool IsSubmitFeedbackLinkVisible { get; set; }
    }
}
