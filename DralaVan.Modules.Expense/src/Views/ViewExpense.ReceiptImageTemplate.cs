/*
 * Builds a data template that turns each receipt attachment into a one-cell grid, where a bound
 * IsPdf flag shows either the picture or its original file name.
 */
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.Views;

public partial class ViewExpense : ContentPage
{
	private static DataTemplate CreateReceiptImageTemplate()
	{
		return new DataTemplate(() =>
		{
			var receiptImage = new Image
			{
				Aspect = Aspect.AspectFit
			};
			// Hiding the image when IsPdf is true mirrors the label's IsVisible binding, so
			// exactly one child shows.
			receiptImage.Triggers.Add(new DataTrigger(typeof(Image))
			{
				Binding = new Binding(nameof(ReceiptImage.IsPdf)),
				Value = true,
				Setters =
				{
					new Setter { Property = VisualElement.IsVisibleProperty, Value = false }
				}
			});
			receiptImage.SetBinding(Image.SourceProperty, nameof(ReceiptImage.Image));

			var pdfNameLabel = new Label
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};
			pdfNameLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(ReceiptImage.IsPdf));
			pdfNameLabel.SetBinding(Label.TextProperty, nameof(ReceiptImage.OriginalName));

			// Both children share the default cell, so the label overlays the image.
			var grid = new Grid();
			grid.Children.Add(receiptImage);
			grid.Children.Add(pdfNameLabel);
			return grid;
		});
	}
}
