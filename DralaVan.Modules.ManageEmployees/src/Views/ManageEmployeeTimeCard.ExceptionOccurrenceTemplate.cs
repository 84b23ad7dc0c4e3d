/*
 * Builds a MAUI data template that shows each exception occurrence as a read-only date label above
 * an entry whose edits flow back into the occurrence's Exception value.
 */
using Microsoft.Maui.Controls;
using DralaVan.Shared.Models.TimeCard;
namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard{
    #region Edit exceptions
    private static DataTemplate CreateExceptionOccurrenceTemplate(){
        // The factory lambda runs for each item view it creates, so every occurrence gets its own
        // controls.
        return new DataTemplate(() => {
            var dateLabel = new Label();
            dateLabel.SetBinding(Label.TextProperty, nameof(TimeCardExceptionOccurrence.FormattedDate), BindingMode.OneWay);

            var exceptionEntry = new Entry();
            exceptionEntry.SetBinding(Entry.TextProperty, nameof(TimeCardExceptionOccurrence.Exception), BindingMode.TwoWay);

            var occurrenceLayout = new VerticalStackLayout{
                dateLabel,
                exceptionEntry
            };
            occurrenceLayout.SetBinding(BindableObject.BindingContextProperty, ".");
            return occurrenceLayout;
        });
    }
    #endregion
}
