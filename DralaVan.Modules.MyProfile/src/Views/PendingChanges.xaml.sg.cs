/*
 * Builds in code the view for one workflow feed entry: a vertical stack of labels whose text and
 * visibility are bound to properties of the entry's binding context, styled through resources
 * fetched with FindResource. Headers come from Translate. Children are added in display order:
 * date, actor, action type or workflow name, changed fields, note, then a thin separator. The view
 * holds no state of its own, so each call returns a fresh, independent tree.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.MyProfile.Extensions;

namespace DralaVan.Modules.MyProfile.Views
{
	public partial class PendingChanges
	{
		/// <summary>
		/// The returned stack gets its data only from its inherited BindingContext; the plain
		/// string paths below resolve against that item.
		/// </summary>
		private View CreateWorkflowFeedItemView()
		{
			// The 10-unit bottom margin spaces successive feed entries, while the labels inside
			// use 5.
			var rootView = new StackLayout
			{
				Margin = new Thickness(0, 0, 0, 10)
			};

			var actionDateLabel = new Label
			{
				Margin = new Thickness(0, 0, 0, 5)
			};
			// The resource returned for "H4" becomes the style; an unexpected resource type would
			// fail when the style is applied, not here.
			actionDateLabel.SetValue(VisualElement.StyleProperty, FindResource("H4"));
			actionDateLabel.SetBinding(Label.TextProperty, "FormattedActionDate");
			rootView.Children.Add(actionDateLabel);

			var actorNameLabel = new Label
			{
				Margin = new Thickness(0, 0, 0, 5)
			};
			actorNameLabel.SetValue(VisualElement.StyleProperty, FindResource("H4"));
			actorNameLabel.SetBinding(Label.TextProperty, "ActorName");
			rootView.Children.Add(actorNameLabel);

			var actionTypeLabel = new Label
			{
				Margin = new Thickness(0, 0, 0, 5)
			};
			// Shares the DisplayWorkflowName flag with the workflow name label, which binds it
			// directly, while this one passes it through the resource keyed InverseBoolConverter;
			// the cast throws if that resource is not an IValueConverter.
			actionTypeLabel.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("DisplayWorkflowName", converter: (IValueConverter)FindResource("InverseBoolConverter")));
			actionTypeLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
			// Header, literal ": " and bound value are separate spans so that only the header is
			// bold at size 16.
			var actionTypeText = new FormattedString();
			var actionTypeHeader = new Span
			{
				FontAttributes = FontAttributes.Bold,
				FontSize = 16
			};
			actionTypeHeader.SetValue(Span.TextProperty, Translate("Action"));
			actionTypeText.Spans.Add(actionTypeHeader);
			actionTypeText.Spans.Add(new Span { Text = ": " });
			var actionTypeValue = new Span();
			// This span has no source of its own, so it reads from the entry the label is bound
			// to.
			actionTypeValue.SetBinding(Span.TextProperty, "FormattedActionType");
			actionTypeText.Spans.Add(actionTypeValue);
			actionTypeLabel.FormattedText = actionTypeText;
			rootView.Children.Add(actionTypeLabel);

			var workflowNameLabel = new Label
			{
				Margin = new Thickness(0, 0, 0, 5)
			};
			workflowNameLabel.SetBinding(VisualElement.IsVisibleProperty, "DisplayWorkflowName");
			workflowNameLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
			var workflowNameText = new FormattedString();
			var workflowNameHeader = new Span
			{
				FontAttributes = FontAttributes.Bold,
				FontSize = 16
			};
			workflowNameHeader.SetValue(Span.TextProperty, Translate("Action"));
			workflowNameText.Spans.Add(workflowNameHeader);
			workflowNameText.Spans.Add(new Span { Text = ": " });
			var workflowNameValue = new Span();
			// The explicit source makes this read the page-level context through vwPendingChanges
			// rather than the entry, so every entry shows the same workflow name.
			workflowNameValue.SetBinding(Span.TextProperty,
				new Binding("BindingContext.WorkflowInstanceFeedData.WorkflowName", source: vwPendingChanges));
			workflowNameText.Spans.Add(workflowNameValue);
			workflowNameLabel.FormattedText = workflowNameText;
			rootView.Children.Add(workflowNameLabel);

			var changedFieldsLabel = new Label
			{
				Margin = new Thickness(0, 0, 0, 5)
			};
			// Visibility and text bind the same path, so the header never appears without its
			// value.
			changedFieldsLabel.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("FormattedChangedFields", converter: (IValueConverter)FindResource("InverseIsNullOrEmptyToBoolConverter")));
			changedFieldsLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
			var changedFieldsText = new FormattedString();
			var changedFieldsHeader = new Span
			{
				FontAttributes = FontAttributes.Bold,
				FontSize = 16
			};
			changedFieldsHeader.SetValue(Span.TextProperty, Translate("Changes"));
			changedFieldsText.Spans.Add(changedFieldsHeader);
			changedFieldsText.Spans.Add(new Span { Text = ": " });
			var changedFieldsValue = new Span();
			changedFieldsValue.SetBinding(Span.TextProperty, "FormattedChangedFields");
			changedFieldsText.Spans.Add(changedFieldsValue);
			changedFieldsLabel.FormattedText = changedFieldsText;
			rootView.Children.Add(changedFieldsLabel);

			var noteLabel = new Label
			{
				Margin = new Thickness(0, 0, 0, 5)
			};
			// Same pattern as the changed fields label, keyed on Note.
			noteLabel.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("Note", converter: (IValueConverter)FindResource("InverseIsNullOrEmptyToBoolConverter")));
			noteLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
			var noteText = new FormattedString();
			var noteHeader = new Span
			{
				FontAttributes = FontAttributes.Bold,
				FontSize = 16
			};
			noteHeader.SetValue(Span.TextProperty, Translate("Notes"));
			noteText.Spans.Add(noteHeader);
			noteText.Spans.Add(new Span { Text = ": " });
			var noteValue = new Span();
			noteValue.SetBinding(Span.TextProperty, "Note");
			noteText.Spans.Add(noteValue);
			noteLabel.FormattedText = noteText;
			rootView.Children.Add(noteLabel);

			// A one-unit-high BoxView acts as the divider; the top margin keeps it off the last
			// visible label.
			var separator = new BoxView
			{
				Margin = new Thickness(0, 5, 0, 0),
				HeightRequest = 1d
			};
			separator.SetValue(BoxView.ColorProperty, FindResource("Gray200"));
			rootView.Children.Add(separator);

			return rootView;
		}
	}
}
