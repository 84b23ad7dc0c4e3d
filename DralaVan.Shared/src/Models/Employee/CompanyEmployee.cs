/*
 * Describes a directory employee read from JSON, plus helpers that format the name and job title
 * for display. The class implements INotifyPropertyChanged, but no setter here calls
 * OnPropertyChanged, so the event fires only if other code raises it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using DralaVan.Shared.Helpers;

namespace DralaVan.Shared.Models.Employee;

public class CompanyEmployee : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    [JsonProperty("EmployeeId")]
    public string EmployeeId { get; set; }

    [JsonProperty("firstName")]
    public string FirstName { get; set; }

    [JsonProperty("lastName")]
    public string LastName { get; set; }

    [JsonProperty("profilePicture")]
    public string ProfilePicture { get; set; }

    [JsonProperty("jobTitle")]
    public string JobTitle { get; set; }

    /// <summary>
    /// When JobTitle is null or empty, this falls back to the "NoJobTitle" resource text.
    /// </summary>
    public string JobTitleFormatted => !string.IsNullOrEmpty(JobTitle) ? JobTitle : ResourceHelper.GetText("NoJobTitle");

    [JsonProperty("workPhone")]
    public string WorkPhone { get; set; }

    [JsonProperty("workPhoneNumberExtension")]
    public string WorkPhoneNumberExtension { get; set; }

    [JsonProperty("workEmail")]
    public string WorkEmail { get; set; }

    [JsonProperty("clientId")]
    public int ClientId { get; set; }

    [JsonProperty("employeeUid")]
    public long EmployeeUid { get; set; }

    /// <summary>
    /// Each part is trimmed, but the joined result is not. FirstName " Ann " with a null LastName
    /// gives "Ann " with a trailing space.
    /// </summary>
    public string NameFormatted => $"{FirstName?.Trim()} {LastName?.Trim()}";

    /// <summary>The name a directory row shows.</summary>
    public string FullName => NameFormatted;

    [JsonProperty("countryCode")]
    public string CountryCode { get; set; }

    /// <summary>
    /// CallerMemberName fills in the calling property's name when no name is passed.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}
