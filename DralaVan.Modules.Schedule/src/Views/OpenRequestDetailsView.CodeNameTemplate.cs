/*
 * Builds a data template that shows a bound item's Code and Name as one label, styled from page or
 * application resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OpenRequestDetailsView : ContentPage
	{
		public OpenRequestDetailsView ()
		{
			InitializeComponent ();
		}

		private DataTemplate CreateCodeNameTemplate ()
		{
			// Each item gets its own label, and both bindings resolve against that item's binding
			// context.
			return new DataTemplate (() =>
			{
				var label = new Label ();
				// If the key is missing, null is cast and the label stays unstyled.
				label.Style = (Style)FindStaticResource ("Body_Regular");

				var formattedText = new FormattedString ();

				var codeSpan = new Span ();
				codeSpan.SetBinding (Span.TextProperty, "Code");
				formattedText.Spans.Add (codeSpan);

				formattedText.Spans.Add (new Span { Text = " - " });

				var nameSpan = new Span ();
				nameSpan.SetBinding (Span.TextProperty, "Name");
				formattedText.Spans.Add (nameSpan);

				label.FormattedText = formattedText;
				return label;
			});
		}

		private object FindStaticResource (string key)
		{
			// Page resources are searched first, so a page key overrides an application key with
			// the same name.
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value;
			return null;
		}
	}
}
