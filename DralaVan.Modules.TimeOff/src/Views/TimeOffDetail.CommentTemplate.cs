/*
 * Builds the visual tree for a single time-off comment: a heading label and the comment text in
 * quotation marks, stacked vertically. The heading has no text of its own; two data triggers on
 * the bound Source value set it to a translated employee or manager notes caption. The comment
 * text comes from a binding to the item's Comment property, and the styles and background come
 * from dynamic resources.
 */
namespace DralaVan.Modules.TimeOff.Views;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;
using DralaVan.Modules.TimeOff.Extensions;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Extensions;
using TranslateResourceExtension = DralaVan.Modules.TimeOff.Extensions.TranslateResourceExtension;

public partial class TimeOffDetail : ContentPage
{
    private sealed partial class CommentTemplate
    {
        internal object LoadDataTemplate()
        {
            var sourceLabel = new Label
            {
                Margin = new Thickness(0, 0, 0, 0),
                Padding = new Thickness(24, 16, 0, 8),
                AutomationId = "Source",
            };
            sourceLabel.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");

            // The heading gets text only from these triggers, so a Source other than exactly
            // "Employee" or "Reviewer" (including null) leaves the heading empty.
            var employeeTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Source"),
                Value = "Employee",
            };
            employeeTrigger.Setters.Add(new Setter
            {
                Property = Label.TextProperty,
                Value = ((IMarkupExtension)new TranslateResourceExtension { Text = "lblEmpNotes" }).ProvideValue(null),
            });
            sourceLabel.Triggers.Add(employeeTrigger);

            var reviewerTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Source"),
                Value = "Reviewer",
            };
            reviewerTrigger.Setters.Add(new Setter
            {
                Property = Label.TextProperty,
                Value = ((IMarkupExtension)new TranslateResourceExtension { Text = "lblManagerNotes" }).ProvideValue(null),
            });
            sourceLabel.Triggers.Add(reviewerTrigger);

            // This is the only bound span. The quote spans around it are literal, so a comment Hi
            // renders as "Hi", and an empty comment still shows a pair of quotes.
            var commentSpan = new Span();
            commentSpan.SetBinding(Span.TextProperty, new Binding(nameof(TimeOffComment.Comment)));

            var commentLabel = new Label
            {
                Margin = new Thickness(24, 8, 0, 16),
                Padding = new Thickness(0),
                AutomationId = "Comment",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
            };
            commentLabel.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");

            var formattedComment = new FormattedString();
            formattedComment.Spans.Add(new Span { Text = "\"" });
            formattedComment.Spans.Add(commentSpan);
            formattedComment.Spans.Add(new Span { Text = "\"" });
            commentLabel.FormattedText = formattedComment;

            var commentStack = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            commentStack.Children.Add(commentLabel);

            var root = new StackLayout();
            // The background is a dynamic resource lookup, so it follows later changes to the
            // "White" resource.
            root.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");
            root.Children.Add(sourceLabel);
            root.Children.Add(commentStack);

            // The caller receives the outer StackLayout, which holds the heading label followed by
            // the comment stack.
            return root;
        }
    }
}
