/*
 * Builds in code the visual tree for one feed step row: a vertical stack of labels bound to the
 * row's data item, followed by a thin divider. Styles, colours and converters are looked up by key
 * through FindResource, which tries the elements in parentValues and then the application's
 * resources. The workflow name span takes its source from an element that FindByName locates
 * through a fixed chain of name scopes. Heading text comes from CreateHeadingSpan, which resolves
 * translated text once when the span is built.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using DralaVan.Modules.TasksAndNotifications.Extensions;

namespace DralaVan.Modules.TasksAndNotifications.Views {
    public partial class ProcessFlow : ContentPage {
        private sealed partial class FeedStepRowTemplate {
            /// <summary>
            /// Returns a new tree on every call, so no controls are shared between rows; each label
            /// has a 5-unit bottom margin and the stack has 10.
            /// </summary>
            internal object LoadDataTemplate () {
                var verticalStack = new StackLayout ();
                // The root gets its own name scope, so each generated row keeps its own set of
                // names.
                NameScope.SetNameScope (verticalStack, new NameScope ());
                verticalStack.Margin = new Thickness (0, 0, 0, 10);

                var actionDateLabel = new Label ();
                actionDateLabel.Margin = new Thickness (0, 0, 0, 5);
                // If the key is not found, FindResource returns null and the style is set to null,
                // leaving the label unstyled.
                actionDateLabel.SetValue (VisualElement.StyleProperty, FindResource ("H4"));
                actionDateLabel.SetBinding (Label.TextProperty, new Binding ("FormattedActionDate"));
                verticalStack.Children.Add (actionDateLabel);

                var actorNameLabel = new Label ();
                actorNameLabel.Margin = new Thickness (0, 0, 0, 5);
                actorNameLabel.SetValue (VisualElement.StyleProperty, FindResource ("H4"));
                actorNameLabel.SetBinding (Label.TextProperty, new Binding ("ActorName"));
                verticalStack.Children.Add (actorNameLabel);

                var actionTypeLabel = new Label ();
                actionTypeLabel.Margin = new Thickness (0, 0, 0, 5);
                // A null resource casts to a null converter, and then the bool passes through
                // unchanged; a resource that is not an IValueConverter makes this cast throw.
                actionTypeLabel.SetBinding (VisualElement.IsVisibleProperty, new Binding ("DisplayWorkflowName", converter: (IValueConverter)FindResource ("InverseBoolConverter")));
                actionTypeLabel.SetValue (VisualElement.StyleProperty, FindResource ("Body_Regular"));
                var actionTypeText = new FormattedString ();
                actionTypeText.Spans.Add (CreateHeadingSpan ("Action"));
                actionTypeText.Spans.Add (new Span { Text = ": " });
                var actionTypeSpan = new Span ();
                actionTypeSpan.SetBinding (Span.TextProperty, new Binding ("FormattedActionType"));
                actionTypeText.Spans.Add (actionTypeSpan);
                actionTypeLabel.FormattedText = actionTypeText;
                verticalStack.Children.Add (actionTypeLabel);

                var workflowNameLabel = new Label ();
                workflowNameLabel.Margin = new Thickness (0, 0, 0, 5);
                // This label binds DisplayWorkflowName directly, while the label above binds it
                // through InverseBoolConverter, so one of the two "Action" lines is meant to show
                // per row.
                workflowNameLabel.SetBinding (VisualElement.IsVisibleProperty, new Binding ("DisplayWorkflowName"));
                workflowNameLabel.SetValue (VisualElement.StyleProperty, FindResource ("Body_Regular"));
                var workflowNameText = new FormattedString ();
                workflowNameText.Spans.Add (CreateHeadingSpan ("Action"));
                workflowNameText.Spans.Add (new Span { Text = ": " });
                var workflowNameSpan = new Span ();
                // The source is the named element, not the row, so this path reads that element's
                // BindingContext and gives the same workflow name in every row.
                workflowNameSpan.SetBinding (Span.TextProperty, new Binding ("BindingContext.WorkflowInstanceFeedData.WorkflowName", source: FindByName ("vwProcessFlow")));
                workflowNameText.Spans.Add (workflowNameSpan);
                workflowNameLabel.FormattedText = workflowNameText;
                verticalStack.Children.Add (workflowNameLabel);

                var changesLabel = new Label ();
                changesLabel.Margin = new Thickness (0, 0, 0, 5);
                // Visibility and text both come from FormattedChangedFields, so showing the label
                // follows the value it displays.
                changesLabel.SetBinding (VisualElement.IsVisibleProperty, new Binding ("FormattedChangedFields", converter: (IValueConverter)FindResource ("InverseIsNullOrEmptyToBoolConverter")));
                changesLabel.SetValue (VisualElement.StyleProperty, FindResource ("Body_Regular"));
                var changesText = new FormattedString ();
                changesText.Spans.Add (CreateHeadingSpan ("Changes"));
                changesText.Spans.Add (new Span { Text = ": " });
                var changesSpan = new Span ();
                changesSpan.SetBinding (Span.TextProperty, new Binding ("FormattedChangedFields"));
                changesText.Spans.Add (changesSpan);
                changesLabel.FormattedText = changesText;
                verticalStack.Children.Add (changesLabel);

                var notesLabel = new Label ();
                notesLabel.Margin = new Thickness (0, 0, 0, 5);
                // Same pattern as the changes label, keyed on Note.
                notesLabel.SetBinding (VisualElement.IsVisibleProperty, new Binding ("Note", converter: (IValueConverter)FindResource ("InverseIsNullOrEmptyToBoolConverter")));
                notesLabel.SetValue (VisualElement.StyleProperty, FindResource ("Body_Regular"));
                var notesText = new FormattedString ();
                notesText.Spans.Add (CreateHeadingSpan ("Notes"));
                notesText.Spans.Add (new Span { Text = ": " });
                var noteSpan = new Span ();
                noteSpan.SetBinding (Span.TextProperty, new Binding ("Note"));
                notesText.Spans.Add (noteSpan);
                notesLabel.FormattedText = notesText;
                verticalStack.Children.Add (notesLabel);

                var divider = new BoxView ();
                divider.Margin = new Thickness (0, 5, 0, 0);
                // A height request of 1 with a resource colour draws a one-unit rule under each
                // row.
                divider.HeightRequest = 1.0;
                divider.SetValue (BoxView.ColorProperty, FindResource ("Gray200"));
                verticalStack.Children.Add (divider);

                return verticalStack;
            }

            private static Span CreateHeadingSpan (string text) {
                var span = new Span ();
                span.FontAttributes = FontAttributes.Bold;
                span.FontSize = 16.0;
                // The heading key is handed to the translate extension, and its result becomes the
                // span's text through a direct SetValue rather than a binding.
                var translation = new TranslateResourceExtension { Text = text };
                // A fresh XamlServiceProvider is passed because this span is built outside XAML
                // loading and has no parser context.
                span.SetValue (Span.TextProperty, ((IMarkupExtension)translation).ProvideValue (new XamlServiceProvider ()));
                return span;
            }

            private object FindResource (string key) {
                // Entries are tried in the order parentValues yields them; the first VisualElement
                // whose own Resources hold the key wins, and entries that are not VisualElements
                // are skipped.
                foreach (var parent in parentValues) {
                    // IResourcesProvider is internal to MAUI; a parent's resources are read through VisualElement.
                    if (parent is VisualElement provider && provider.Resources.TryGetValue (key, out var value))
                        return value;
                }
                // The application's dictionary is the last fallback, and Application.Current is
                // checked first because it can be null.
                if (Application.Current != null && Application.Current.Resources.TryGetValue (key, out var applicationValue))
                    return applicationValue;
                // Callers pass this null straight into SetValue or a converter cast.
                return null;
            }

            private object FindByName (string name) {
                // The scopes are searched in the listed order, with null scopes skipped by the
                // null-conditional call, and the first match wins.
                foreach (var scope in new INameScope[] { _scope194, _scope182, _scope49, _scope13, _scope9, _scope5, _scope0 }) {
                    var element = scope?.FindByName (name);
                    if (element != null)
                        return element;
                }
                // With no match the binding gets a null source.
                return null;
            }
        }
    }
}
