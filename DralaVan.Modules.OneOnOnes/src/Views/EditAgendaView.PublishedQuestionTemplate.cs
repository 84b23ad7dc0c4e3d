/*
 * Builds in code the visual tree for one published multiple-choice agenda question. The tree is a
 * layout shown only while the item's IsPublished is true, and it holds a title-and-description
 * editor, an option editor and a lock notice. The per-item controls do not get their commands from
 * the item. Each one is bound through the enclosing EditAgendaView's BindingContext, which is
 * found by walking up the visual tree.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.OneOnOnes.Extensions;
using DralaVan.Modules.OneOnOnes.Models;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class EditAgendaView : ContentPage
{
	private sealed partial class PublishedQuestionTemplate
	{
		internal object LoadDataTemplate()
		{
			var rootLayout = new StackLayout
			{
				Margin = new Thickness(16, 0, 16, 48),
			};
			// This binding has no explicit source, so it resolves against the item's own
			// BindingContext; when the value is false, the whole template is hidden.
			rootLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(McqQuestionAndNotes.IsPublished)));

			var titleAndDescription = new EditAgendaTitleAndDescription();
			// The commands live on the page's view model rather than on each item, so they go
			// through PageBinding instead of the item context.
			titleAndDescription.SetBinding(EditAgendaTitleAndDescription.RemoveCommandProperty, PageBinding("BindingContext.RemoveCommand"));
			titleAndDescription.SetBinding(EditAgendaTitleAndDescription.MoveUpCommandProperty, PageBinding("BindingContext.MoveUpCommand"));
			titleAndDescription.SetBinding(EditAgendaTitleAndDescription.MoveDownCommandProperty, PageBinding("BindingContext.MoveDownCommand"));
			titleAndDescription.SetBinding(EditAgendaTitleAndDescription.DataChangedCommandProperty, PageBinding("BindingContext.DataChangedCommand"));
			rootLayout.Children.Add(titleAndDescription);

			var optionsGrid = new Grid();
			var multiChoice = new EditAgendaMultiChoice();
			multiChoice.SetBinding(EditAgendaMultiChoice.DataChangedCommandProperty, PageBinding("BindingContext.DataChangedCommand"));
			multiChoice.SetBinding(EditAgendaMultiChoice.AddNewOptionCommandProperty, PageBinding("BindingContext.AddNewOptionCommand"));
			multiChoice.SetBinding(EditAgendaMultiChoice.RemoveOptionCommandProperty, PageBinding("BindingContext.RemoveOptionCommand"));
			optionsGrid.Children.Add(multiChoice);
			rootLayout.Children.Add(optionsGrid);

			var lockLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Margin = new Thickness(8),
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
			};

			var lockImage = new Image
			{
				HeightRequest = 16,
				WidthRequest = 16,
				Source = ImageSource.FromFile("lock"),
				Margin = new Thickness(0, 0, 16, 0),
			};
			lockLayout.Children.Add(lockImage);

			var lockLabel = new Label();
			// The extension is called directly with a null service provider, and its result is set
			// once rather than bound.
			var lockText = ((IMarkupExtension)new TranslateResourceExtension
			{
				Text = "QuestionLockText",
			}).ProvideValue(null);
			lockLabel.SetValue(Label.TextProperty, lockText);
			lockLayout.Children.Add(lockLabel);

			rootLayout.Children.Add(lockLayout);
			return rootLayout;
		}

		/// <summary>
		/// FindAncestor walks up from the target element to the nearest EditAgendaView, so every
		/// path must start with BindingContext to reach its view model.
		/// </summary>
		private static Binding PageBinding(string path) =>
			new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(EditAgendaView)));
	}
}
