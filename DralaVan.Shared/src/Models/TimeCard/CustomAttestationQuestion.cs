/*
 * Models a custom attestation question that can have a list of options to choose from. Its command
 * sets Answer from a string parameter, in the same way as in AttestationResponse.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace DralaVan.Shared.Models.TimeCard
{
    public class CustomAttestationQuestion : INotifyPropertyChanged
    {
        public Guid QuestionId { get; set; }

        public string Question { get; set; }

        public bool HasNotification { get; set; }

        public ResponseNotificationType? NotificationType { get; set; }
        /// <summary>
        /// Answer is an auto-property, so setting it raises no PropertyChanged event.
        /// </summary>
        public bool? Answer { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        public ICommand UpdateAnswerCommand
        {
            get
            {
                return new Command(args => UpdateAnswer(args));
            }
        }
        public void UpdateAnswer(object args)
        {
            Answer = (string)args == "Yes" ? true : false;
        }
        /// <summary>
        /// Starts as null, so check for null before enumerating it.
        /// </summary>
        public List<CustomAttestationQuestionOption> QuestionOptions { get; set; } = null;
    }
}
