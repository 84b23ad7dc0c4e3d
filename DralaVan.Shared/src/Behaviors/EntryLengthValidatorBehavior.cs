/*
 * Caps an Entry's text at MaxLength by dropping its last character whenever a change leaves the
 * text too long.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Behaviors
{
    public class EntryLengthValidatorBehavior : Behavior<Entry>
    {
        public int MaxLength { get; set; }         

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.TextChanged -= OnEntryTextChanged;
           
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender; 
            if (entry.Text != null && entry.Text.Length > MaxLength)
            {
                var text = entry.Text;
                // Only one character is removed per event, but assigning Text raises TextChanged
                // again, so long input is trimmed step by step: with MaxLength 3, "abcde" becomes
                // "abcd", then "abc".
                text = text.Remove(text.Length - 1);
                entry.Text = text;
            }
        }
    }
}
