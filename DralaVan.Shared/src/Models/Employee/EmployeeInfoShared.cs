/*
 * A light employee record with a joined display name and a picture value that falls back to a
 * placeholder name.
 */
namespace DralaVan.Shared.Models.Employee;

public class EmployeeInfoShared
{
    public string FirstName { get; set; }

    public string LastName { get; set; }

    public long EmployeeUid { get; set; }

    public string ProfilePicture { get; set; }

    public string ProfilePictureFormatted { get; set; }

    /// <summary>
    /// The parts are not trimmed, and null parts become empty: "Ann" and null give "Ann ".
    /// </summary>
    public string EmployeeName => FirstName + " " + LastName;

    public EmployeeInfoShared() { }

    public EmployeeInfoShared(long employeeUid, string firstName, string lastName, string profilePicture)
    {
        FirstName = firstName;
        LastName = lastName;
        EmployeeUid = employeeUid;
        ProfilePicture = profilePicture;
        // Only this constructor sets the fallback. A null picture gives "profile_placeholder",
        // while an empty string passes through unchanged.
        ProfilePictureFormatted = ProfilePicture ?? "profile_placeholder";
    }
}
