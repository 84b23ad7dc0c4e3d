/*
 * Holds one employee's answer to a question on an attestation survey, as an object that views can
 * bind to. Setting Answer or ValidationColor raises PropertyChanged with the caller's member name,
 * so bound views refresh. The UpdateAnswerCommand property builds a command that turns its string
 * parameter into Answer. That change then notifies the view through the same path.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace DralaVan.Shared.Models.TimeCard;

public class AttestationResponse : INotifyPropertyChanged
{
    private bool? _answer;
    private Color _validationColor;

    public Guid AttestationResponseId { get; set; }
    public Guid AttestationSurveyId { get; set; }
    public int ClientId { get; set; }
    public long EmployeeId { get; set; }
    public DateTime SurveyDate { get; set; }
    public string Question { get; set; }
    public bool? Answer
    {
        get => _answer;
        set
        {
            _answer = value;
            OnPropertyChanged();
        }
    }
    public bool HasNotification { get; set; }
    public int NotificationType { get; set; }
    public int OrderNo { get; set; }
    public Color ValidationColor
    {
        get => _validationColor;
        set
        {
            _validationColor = value;
            OnPropertyChanged();
        }
    }

    public ICommand UpdateAnswerCommand
    {
        get
        {
            // A new Command is built on every read, so two reads of the property return two
            // different instances.
            return new Command(args => UpdateAnswer(args));
        }
    }

    private void UpdateAnswer(object args)
    {
        // Only the exact string "Yes" gives true. "yes", "No" and null all give false, and a
        // parameter that isn't a string throws InvalidCastException.
        Answer = (string)args == "Yes" ? true : false;
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
