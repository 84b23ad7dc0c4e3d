/*
 * Builds a list item template that shows each bound item's Code and Name joined by " - ", using a
 * body text style found first in the page's resources and otherwise in the application's.
 */
using Xamarin.Forms;

namespace DralaVan.Modules.Schedule.Views
{
	public partial class PickUpTradeRequestDetailsView : ContentPage
	{
		private DataTemplate CreateCodeNameItemTemplate ()
		{
			// The factory runs once per item, so each label gets its own spans and bindings.
			return new DataTemplate (() =>
			{
				var label = new Label { Style = FindStyle ("Body_Regular") };

				var codeSpan = new Span ();
				codeSpan.SetBinding (Span.TextProperty, "Code");

				var separatorSpan = new Span { Text = " - " };

				var nameSpan = new Span ();
				nameSpan.SetBinding (Span.TextProperty, "Name");

				var formattedString = new FormattedString ();
				formattedString.Spans.Add (codeSpan);
				formattedString.Spans.Add (separatorSpan);
				formattedString.Spans.Add (nameSpan);

				label.FormattedText = formattedString;
				return label;
			});
		}

		private Style FindStyle (string key)
		{
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return (Style)value;
			// Reached when the page has no resources or lacks the key.
			return (Style)Application.Current.Resources[key];
		}
	}
}
