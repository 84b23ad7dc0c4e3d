/*
 * Label that takes plain text through Input and shows any web links in it as hyperlink spans. On
 * each Input change the text is split around regex matches into alternating text and link spans,
 * which are set as FormattedText. Text with no match, or any exception, falls back to plain Text.
 */
using System.Text.RegularExpressions;
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Controls;

public class CustomLabelWithLinks : Label
{
    public static readonly BindableProperty InputProperty = BindableProperty.Create("Input", typeof(string), typeof(CustomLabelWithLinks), "", BindingMode.OneWay, null, null, (bindable, oldValue, newValue) =>
    {
        var control = (CustomLabelWithLinks)bindable;

        // A null Input, and further down a blank or whitespace-only one, leaves whatever the label
        // already shows.
        if (newValue != null)
        {
            var content = (string)newValue;

            try
            {
                // Matches only text containing "//", with an optional http or https scheme,
                // optional user info, a host, an optional port and an optional path; lookaheads
                // reject loopback and private IPv4 ranges.
                var regex = new Regex(@"(\b(?:(?:(?:https?):)?\/\/)(?:\S+(?::\S*)?@)?(?:(?!(?:10|127)(?:\.\d{1,3}){3})(?!(?:169\.254|192\.168)(?:\.\d{1,3}){2})(?!172\.(?:1[6-9]|2\d|3[0-1])(?:\.\d{1,3}){2})(?:\.(?:[1-9]\d?|1\d\d|2[0-4]\d|25[0-4]))|(?:(?:[a-z0-9][a-z0-9_-]{0,62})?[a-z0-9]\.)+(?:[a-z]{2,}\.?))(?::\d{2,5})?(?:[/?#]\S*)?\S+\b)", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                var formattedString = new FormattedString();

                if (!string.IsNullOrWhiteSpace(content) && content.Length > 0)
                {
                    if (regex.IsMatch(content))
                    {
                        var splitUrls = regex.Split(content);

                        foreach (var item in splitUrls)
                        {
                            if (regex.IsMatch(item))
                            {
                                // Our span with url
                                formattedString.Spans.Add(new HyperlinkSpan
                                {
                                    Url = item,
                                    Text = item
                                });
                            }
                            else if (item.Length > 0)
                            {
                                // Regular text
                                formattedString.Spans.Add(new Span
                                {
                                    Text = item
                                });
                            }
                        }

                        control.FormattedText = formattedString;
                    }
                    else
                    {
                        control.Text = content;
                    }
                }
            }
            catch
            {
                control.Text = content;
            }
        }
    }, null, null);

    public string Input
    {
        get => (string)GetValue(InputProperty);
        set => SetValue(InputProperty, value);
    }
}
