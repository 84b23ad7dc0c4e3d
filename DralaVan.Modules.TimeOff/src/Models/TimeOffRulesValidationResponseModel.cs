/*
 * Holds a rules-check result; only ErrorMessages raises change notifications, through the
 * toolkit-generated property backed by _errorMessages.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Modules.TimeOff.Models;

public partial class TimeOffRulesValidationResponseModel : ObservableObject
{
    public Guid? TORId { get; set; }
    public bool HasErrors { get; set; }

    [ObservableProperty]
    public Dictionary<string, object> _errorMessages;

    public Dictionary<string, string> BannerWarnings { get; set; } = new();

    public bool HasAcknowledgements { get; set; }

    public List<string> Acknowledgements { get; set; } = new();
}
