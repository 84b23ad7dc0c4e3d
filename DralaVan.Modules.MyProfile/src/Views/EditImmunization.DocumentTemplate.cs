/*
 * Builds in code the item template for an immunization's attached documents: each item becomes a
 * grid with an image preview and a file name, and tapping the grid or the name passes that
 * document to the view model's RemoveDocumentCommand.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.MyProfile.Models.Immunization;
using DralaVan.Modules.MyProfile.ViewModels;
using System.Runtime.CompilerServices;
namespace DralaVan.Modules.MyProfile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EditImmunization : ContentPage
{
	public EditImmunization()
	{
	}

	private static DataTemplate CreateDocumentTemplate()
	{
		// The factory runs once per rendered item, so each item gets its own grid, views and
		// recognizers.
		return new DataTemplate(() =>
		{
			var container = new Grid();

			var selectGesture = new TapGestureRecognizer();
			// Binding "." passes the bound ImmunizationDocument itself as the command parameter.
			selectGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			// The item's context is the document, so the command is found on the nearest ancestor
			// context of type EditImmunizationViewModel.
			selectGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(EditImmunizationViewModel.RemoveDocumentCommand), source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(EditImmunizationViewModel))));
			container.GestureRecognizers.Add(selectGesture);

			var preview = new Image();
			preview.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ImmunizationDocument.IsImageFile)));
			preview.SetBinding(Image.SourceProperty, new Binding(nameof(ImmunizationDocument.FileUrl)));
			container.Children.Add(preview);

			var fileNameLabel = new Label();
			// Uses the same IsImageFile condition as the preview, so both are shown or hidden
			// together.
			fileNameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ImmunizationDocument.IsImageFile)));
			fileNameLabel.SetBinding(Label.TextProperty, new Binding(nameof(ImmunizationDocument.FileName)));
			container.Children.Add(fileNameLabel);

			var documentGesture = new TapGestureRecognizer();
			// Same command and parameter as the grid's recognizer, attached to the label as well.
			documentGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(EditImmunizationViewModel.RemoveDocumentCommand), source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(EditImmunizationViewModel))));
			documentGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			fileNameLabel.GestureRecognizers.Add(documentGesture);

			return container;
		});
	}
}
