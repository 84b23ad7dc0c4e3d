/*
 * Builds a data template showing one changed field as three stacked labels: name, old value, new
 * value.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.Models;

namespace DralaVan.Modules.Pay.Views;

public partial class UpdateRequest : ContentPage
{
    private static DataTemplate CreateChangedFieldTemplate()
    {
        // The factory runs per created item, giving each its own labels.
        return new DataTemplate(() =>
        {
            var fieldNameLabel = new Label();
            // nameof keeps binding paths in step with ChangedField's property names.
            fieldNameLabel.SetBinding(Label.TextProperty, nameof(ChangedField.FieldName));

            var oldValueLabel = new Label();
            oldValueLabel.SetBinding(Label.TextProperty, nameof(ChangedField.OldValue));

            var newValueLabel = new Label();
            newValueLabel.SetBinding(Label.TextProperty, nameof(ChangedField.NewValue));

            return new VerticalStackLayout
            {
                Children = { fieldNameLabel, oldValueLabel, newValueLabel }
            };
        });
    }
}
