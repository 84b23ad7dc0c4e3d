/*
 * Builds an item template that shows each bound item's Code and Name as "Code - Name" in one
 * label, styled with "Body_Regular" looked up in the page's resources and then the application's.
 */
using Xamarin.Forms;

namespace DralaVan.Modules.Schedule.Views
{
    public partial class Schedule : ContentPage
    {
        private DataTemplate CreateCodeNameItemTemplate()
        {
            // The factory runs once per templated item, so every item gets its own label and spans
            // bound to that item's context.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Style = FindStyle("Body_Regular")
                };

                var codeSpan = new Span();
                codeSpan.SetBinding(Span.TextProperty, "Code");

                var separatorSpan = new Span
                {
                    Text = " - "
                };

                var nameSpan = new Span();
                nameSpan.SetBinding(Span.TextProperty, "Name");

                var formattedText = new FormattedString();
                formattedText.Spans.Add(codeSpan);
                formattedText.Spans.Add(separatorSpan);
                formattedText.Spans.Add(nameSpan);

                label.FormattedText = formattedText;
                return label;
            });
        }

        private Style FindStyle(string key)
        {
            // Page resources take precedence; a key found there whose value isn't a Style returns
            // null without checking application resources.
            if (Resources != null && Resources.TryGetValue(key, out object pageValue))
            {
                return pageValue as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
            {
                return appValue as Style;
            }

            // With no match, the label keeps its default style.
            return null;
        }
    }
}
