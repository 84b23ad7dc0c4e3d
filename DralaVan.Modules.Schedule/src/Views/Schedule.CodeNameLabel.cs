/*
 * Builds a data template whose labels show each bound item's Code and Name joined by a dash,
 * styled from page or application resources.
 */
using System;
using DralaVan.Modules.Schedule.ViewModels;
using Xamarin.Forms;

namespace DralaVan.Modules.Schedule.Views
{
	public partial class Schedule : ContentPage
	{
		public Schedule()
		{
            InitializeComponent();
		}

		private DataTemplate CreateCodeNameTemplate()
		{
			// The template calls CreateCodeNameLabel once per item, so each item gets its own
			// label and spans.
			return new DataTemplate(CreateCodeNameLabel);
		}

		private object CreateCodeNameLabel()
		{
			var label = new Label
			{
				Style = FindStyle("Body_Regular")
			};

			var formattedText = new FormattedString();

			var codeSpan = new Span();
			// Example: Code "A1" and Name "Depot" display as "A1 - Depot".
			codeSpan.SetBinding(Span.TextProperty, "Code");
			formattedText.Spans.Add(codeSpan);

			formattedText.Spans.Add(new Span { Text = " - " });

			var nameSpan = new Span();
			nameSpan.SetBinding(Span.TextProperty, "Name");
			formattedText.Spans.Add(nameSpan);

			label.FormattedText = formattedText;
			return label;
		}

		private Style FindStyle(string key)
		{
			// Page resources win over application ones; a matching key whose value isn't a Style
			// yields null without checking the application.
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return value as Style;
			}

			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value as Style;
			}

			return null;
		}
	}
}
