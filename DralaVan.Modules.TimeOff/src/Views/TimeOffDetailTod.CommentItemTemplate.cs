/*
 * Builds, in code, the visual tree for one comment entry: a stack holding a heading label and a
 * quoted comment label, both registered by name in a scope attached to that stack. The heading's
 * text is chosen by data triggers on the item's Source value. The comment text is bound to the
 * item's Comment value and wrapped in literal quote spans.
 */
namespace DralaVan.Modules.TimeOff.Views;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.TimeOff.Extensions;

public partial class TimeOffDetailTod : ContentPage
{
    private sealed partial class CommentItemTemplate
    {
        /// <summary>
        /// Each call creates new controls and a new name scope, so no element or name registration
        /// is shared between items.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var commentsItem = new StackLayout();
            var nameScope = new NameScope();
            // Attaching the scope to the root means the names "Source" and "Comment" resolve
            // within this one item's tree.
            NameScope.SetNameScope(commentsItem, nameScope);

            var employeeCommentLabel = new Label { StyleId = "Source" };
            ((INameScope)nameScope).RegisterName("Source", employeeCommentLabel);

            var comment = new Label { StyleId = "Comment" };
            ((INameScope)nameScope).RegisterName("Comment", comment);

            employeeCommentLabel.Margin = new Thickness(0, 0, 0, 12);
            employeeCommentLabel.Padding = new Thickness(24, 16, 0, 8);
            employeeCommentLabel.AutomationId = "Source";
            employeeCommentLabel.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
            employeeCommentLabel.VerticalOptions = LayoutOptions.Start;

            // If Source equals neither "Employee" nor "Reviewer", no setter fires and these
            // triggers give the heading no text.
            var employeeTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Source"),
                Value = "Employee"
            };
            // The translated heading is resolved through ProvideValue with a null service provider
            // when this method runs.
            employeeTrigger.Setters.Add(new Setter
            {
                Property = Label.TextProperty,
                Value = new TranslateResourceExtension { Text = "lblEmpNotes" }.ProvideValue(null)
            });
            employeeCommentLabel.Triggers.Add(employeeTrigger);

            var reviewerTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Source"),
                Value = "Reviewer"
            };
            reviewerTrigger.Setters.Add(new Setter
            {
                Property = Label.TextProperty,
                Value = new TranslateResourceExtension { Text = "lblManagerNotes" }.ProvideValue(null)
            });
            employeeCommentLabel.Triggers.Add(reviewerTrigger);

            commentsItem.Children.Add(employeeCommentLabel);

            comment.Margin = new Thickness(24, 0, 0, 8);
            comment.AutomationId = "Comment";
            comment.HorizontalOptions = LayoutOptions.FillAndExpand;
            comment.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
            comment.VerticalOptions = LayoutOptions.Center;

            // Only the middle span is bound, so an empty Comment still shows as two adjacent quote
            // marks.
            var commentText = new FormattedString();

            var openingQuote = new Span { Text = "\"" };
            commentText.Spans.Add(openingQuote);

            var commentSpan = new Span();
            commentSpan.SetBinding(Span.TextProperty, new Binding("Comment"));
            commentText.Spans.Add(commentSpan);

            var closingQuote = new Span { Text = "\"" };
            commentText.Spans.Add(closingQuote);

            comment.FormattedText = commentText;

            commentsItem.Children.Add(comment);
            return commentsItem;
        }
    }
}
