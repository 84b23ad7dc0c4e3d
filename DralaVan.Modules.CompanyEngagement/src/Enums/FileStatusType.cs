/*
 * Processing states of an uploaded file; Ready is zero, the default.
 */
namespace DralaVan.Modules.CompanyEngagement.Enums;
public enum FileStatusType
{
    Ready = 0,
    Pending = 1,
    Rejected = 2,
}
