/*
 * Builds a Xamarin.Forms item template that shows each bound item as one label reading "Code -
 * Name", styled by a resource looked up first on the page and then on the application.
 */
using Xamarin.Forms;

namespace DralaVan.Modules.Schedule.Views
{
    public partial class PickUpCoverRequestDetailsView : ContentPage
    {
        private DataTemplate CreateCodeNameItemTemplate()
        {
            // The factory runs once for each item the template is inflated for, so every item gets
            // its own label and spans, bound to that item's Code and Name.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Style = FindStaticResource<Style>("Body_Regular")
                };

                var formattedText = new FormattedString();

                var codeSpan = new Span();
                codeSpan.SetBinding(Span.TextProperty, "Code");
                formattedText.Spans.Add(codeSpan);

                var separatorSpan = new Span { Text = " - " };
                formattedText.Spans.Add(separatorSpan);

                var nameSpan = new Span();
                nameSpan.SetBinding(Span.TextProperty, "Name");
                formattedText.Spans.Add(nameSpan);

                label.FormattedText = formattedText;
                return label;
            });
        }

        /// <summary>
        /// Page resources take precedence. If a key is found there but holds another type, the
        /// method returns null and does not fall back to the application. It also returns null when
        /// neither dictionary has the key.
        /// </summary>
        private T FindStaticResource<T>(string key) where T : class
        {
            if (Resources != null && Resources.TryGetValue(key, out var pageValue))
            {
                return pageValue as T;
            }

            var applicationResources = Application.Current?.Resources;
            if (applicationResources != null && applicationResources.TryGetValue(key, out var applicationValue))
            {
                return applicationValue as T;
            }

            return null;
        }
    }
}
