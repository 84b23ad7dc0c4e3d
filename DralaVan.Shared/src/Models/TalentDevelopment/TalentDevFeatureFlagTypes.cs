/*
 * Nests navigation visibility flags under a current user; each level creates the next, so a new
 * NavVisibilityType has all three flags false without null checks.
 */
namespace DralaVan.Shared.Models.TalentDevelopment
{
    public class NavVisibilityType
    {
        public CurrentUser CurrentUser { get; set; } = new CurrentUser();
    }

    public class CurrentUser
    {
        public NavVisibility NavVisibility { get; set; } = new NavVisibility();
    }

    public class NavVisibility
    {
        public bool Recognition { get; set; }
        public bool Reviews { get; set; }
        public bool OneOnOnes { get; set; }
    }
}
