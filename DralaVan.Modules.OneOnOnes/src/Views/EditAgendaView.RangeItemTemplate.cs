/*
 * Builds the per-item template for the agenda editor, where each item is a stack of a title and
 * description editor, a range editor and a lock notice row. Item properties bind to the item's own
 * context, while the command bindings point back at the page's view model.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.OneOnOnes.Extensions;
using DralaVan.Modules.OneOnOnes.Models;

namespace DralaVan.Modules.OneOnOnes.Views
{
    public partial class EditAgendaView : ContentPage
    {
        private DataTemplate CreateAgendaItemTemplate()
        {
            // The factory runs for each item the list realizes, so every item gets its own
            // controls and bindings.
            return new DataTemplate(() =>
            {
                var itemLayout = new StackLayout
                {
                    Margin = new Thickness(16, 0, 16, 48)
                };
                // This binding resolves against the item, so an item whose IsPublished is false is
                // hidden along with all its children.
                itemLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(RangeQuestionAndNotes.IsPublished)));

                var titleAndDescription = new EditAgendaTitleAndDescription();
                // With source set to this, the path resolves on the page rather than the item, so
                // the control receives the commands of the page's view model.
                titleAndDescription.SetBinding(EditAgendaTitleAndDescription.RemoveCommandProperty, new Binding("BindingContext.RemoveCommand", source: this));
                titleAndDescription.SetBinding(EditAgendaTitleAndDescription.MoveUpCommandProperty, new Binding("BindingContext.MoveUpCommand", source: this));
                titleAndDescription.SetBinding(EditAgendaTitleAndDescription.MoveDownCommandProperty, new Binding("BindingContext.MoveDownCommand", source: this));
                titleAndDescription.SetBinding(EditAgendaTitleAndDescription.DataChangedCommandProperty, new Binding("BindingContext.DataChangedCommand", source: this));
                itemLayout.Children.Add(titleAndDescription);

                var rangeGrid = new Grid();
                var range = new EditAgendaRange();
                // Both editors share the page's DataChangedCommand, so edits in either one reach
                // the same handler.
                range.SetBinding(EditAgendaRange.DataChangedCommandProperty, new Binding("BindingContext.DataChangedCommand", source: this));
                rangeGrid.Children.Add(range);
                itemLayout.Children.Add(rangeGrid);

                // This row has no binding of its own, so it shows whenever the item is visible.
                var lockLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(8),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };

                var lockImage = new Image
                {
                    HeightRequest = 16,
                    WidthRequest = 16,
                    Source = ImageSource.FromFile("lock"),
                    Margin = new Thickness(0, 0, 16, 0)
                };
                lockLayout.Children.Add(lockImage);

                var lockMessage = new Label();
                // ProvideValue is called directly with a null service provider and the result is
                // set once, so the text is looked up when the item is built and does not follow
                // later changes.
                lockMessage.SetValue(Label.TextProperty, new TranslateResourceExtension { Text = "QuestionLockText" }.ProvideValue(null));
                lockLayout.Children.Add(lockMessage);

                itemLayout.Children.Add(lockLayout);
                return itemLayout;
            });
        }
    }
}
