using DralaVan.Modules.TimeCard.Models;

namespace DralaVan.Modules.TimeCard.Views;

public partial class PunchPayItemAttestation
{
    // The named elements the code-built InitializeComponent (.CodeBuiltPage) keeps.
    private PunchPayItemAttestation vwPunchPayItemAttestation;
    private StackLayout stkAttestationQuesions;
    private StackLayout slCheck;

    /// <summary>
    /// The row of one pay item question (.CodeBuiltPage's list template): its text and the amount entry, whose
    /// changes and leaving the page's handlers format and check.
    /// </summary>
    private sealed class QuestionTemplateLoader
    {
        public PunchPayItemAttestation root;

        public object LoadDataTemplate()
        {
            var question = new Label { Style = (Style)Resource("Body_Regular") };
            question.SetBinding(Label.TextProperty, nameof(PayItemAttestationQuestion.QuestionText));

            var amount = new Entry { Keyboard = Keyboard.Numeric, Placeholder = "0.00" };
            amount.SetBinding(Entry.TextProperty, nameof(PayItemAttestationQuestion.Amount));
            amount.TextChanged += root.OnAmountChanged;
            amount.Unfocused += root.HourUnfocused;

            return new StackLayout { Padding = new Thickness(24, 8), Children = { question, amount } };
        }
    }
}
