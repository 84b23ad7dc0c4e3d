/*
 * Builds a DataTemplate whose label shows an item's bound Code and Name joined by a fixed
 * separator, styled with Body_Regular taken from page resources first, then application resources.
 */
using System;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Modules.Schedule.ViewModels.CoverRequestDetailsViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CoverRequestDetailsView : ContentPage
    {
        private DataTemplate CreateCodeNameTemplate()
        {
            // The factory runs once per item, so each item gets its own label and spans; Code A1
            // and Name North read A1 - North.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Style = FindStaticResource("Body_Regular") as Style
                };

                var codeSpan = new Span();
                codeSpan.SetBinding(Span.TextProperty, "Code");

                var separatorSpan = new Span { Text = " - " };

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

        private object FindStaticResource(string key)
        {
            // Page resources are checked first, so a page entry overrides an application entry
            // with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            // A key missing at both levels gives null, so the label keeps its default style.
            return null;
        }
    }
}
