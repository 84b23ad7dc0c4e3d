/*
 * Watches an Entry's text changes and restores the previous text when the new text holds no
 * number; it subscribes on attach and unsubscribes on detach.
 */
using System.Text.RegularExpressions;

namespace DralaVan.Modules.Expense.Validators
{
    public class NumericValueValidationBehavior : Behavior<Entry>
    {
        public NumericValueValidationBehavior()
        {
        }
        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            // Unsubscribing stops the removed behavior from still handling this Entry's changes.
            bindable.TextChanged -= OnEntryTextChanged;
        }

        /// <summary>
        /// The pattern has no anchors, so any text containing a digit, such as "12a", is kept,
        /// while "-" or "abc" reverts to the old text or to empty.
        /// </summary>
        private void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            string entryText = e.NewTextValue;
            // Cleared text is accepted without checking.
            if (string.IsNullOrEmpty(entryText))
            {
                return;
            }

            // Define the regular expression pattern for decimal numbers
            string pattern = @"-?\d+(?:\.\d+)?";

            // Check if the input matches the pattern
            if (!Regex.IsMatch(entryText, pattern))
            {
                (sender as Entry).Text = string.IsNullOrEmpty(e.OldTextValue) ? string.Empty : e.OldTextValue;
            }
        }
    }
}
