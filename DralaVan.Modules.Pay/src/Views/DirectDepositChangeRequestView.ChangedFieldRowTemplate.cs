/*
 * Builds in code the visual tree for one row showing a changed direct deposit field. The row has a
 * field name label, a gray header strip with translated current and requested captions, and a
 * white two-column grid holding the old and new values. The labels bind by property name with no
 * source, so each row needs a binding context that exposes the ChangedField properties plus a
 * PropertyName used by the triggers. Styles and colors come by key from the application-wide
 * resource dictionary, so those keys must be registered before the method runs.
 */
namespace DralaVan.Modules.Pay.Views;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.Extensions;
using DralaVan.Modules.Pay.Models;

public partial class DirectDepositChangeRequestView : ContentPage
{
    private sealed partial class ChangedFieldRowTemplate
    {
        /// <summary>
        /// Returns the root typed as object, the shape a DataTemplate factory expects. It builds a
        /// fresh tree on every call with no cached parts, so each list item gets its own views.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // Reads Application.Current on every lookup, so an application must already exist.
            // Values go in through SetValue once rather than as dynamic resources, so later edits
            // to the dictionary do not restyle rows that were already built.
            static object Resource(string key) => Application.Current.Resources[key];

            var root = new StackLayout
            {
                Padding = new Thickness(0, 15, 0, 0),
                AutomationId = "slDDStatus",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.Start,
            };

            var fieldNameLabel = new Label
            {
                Margin = new Thickness(24, 0, 0, 5),
                AutomationId = "lblDDStatus",
                LineBreakMode = LineBreakMode.TailTruncation,
            };
            fieldNameLabel.SetValue(VisualElement.StyleProperty, Resource("H5"));
            // A path-only binding resolves against the BindingContext the row inherits from the
            // list. Renaming the model property breaks it silently, which is why nameof is used.
            fieldNameLabel.SetBinding(Label.TextProperty, nameof(ChangedField.FieldName));
            root.Children.Add(fieldNameLabel);

            var headerLayout = new StackLayout
            {
                Margin = new Thickness(24, 0),
                Padding = new Thickness(8, 0, 0, 0),
                HeightRequest = 30,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            // The gray strip comes from this background. The header labels are white text styled
            // on white, so they rely on this color to be readable.
            headerLayout.SetValue(VisualElement.BackgroundColorProperty, Resource("Gray400"));

            var currentValueHeader = new Label
            {
                Margin = new Thickness(5, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
            };
            currentValueHeader.SetValue(VisualElement.StyleProperty, Resource("Body_Regular_White"));
            // The extension is run outside XAML by casting to IMarkupExtension and passing a null
            // service provider, so it must not need one. The text is fixed when the row is built.
            currentValueHeader.SetValue(Label.TextProperty, ((IMarkupExtension)new TranslateResourceExtension { Text = "CurrentValue" }).ProvideValue(null));
            currentValueHeader.SetValue(Label.TextColorProperty, Resource("White"));
            currentValueHeader.VerticalOptions = LayoutOptions.CenterAndExpand;
            currentValueHeader.VerticalTextAlignment = TextAlignment.Center;
            headerLayout.Children.Add(currentValueHeader);

            var requestedValueHeader = new Label
            {
                Margin = new Thickness(5, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
            };
            requestedValueHeader.SetValue(VisualElement.StyleProperty, Resource("Body_Regular_White"));
            requestedValueHeader.SetValue(Label.TextProperty, ((IMarkupExtension)new TranslateResourceExtension { Text = "RequestedValue" }).ProvideValue(null));
            requestedValueHeader.SetValue(Label.TextColorProperty, Resource("White"));
            requestedValueHeader.VerticalOptions = LayoutOptions.CenterAndExpand;
            requestedValueHeader.VerticalTextAlignment = TextAlignment.Center;
            headerLayout.Children.Add(requestedValueHeader);
            root.Children.Add(headerLayout);

            var valuesLayout = new StackLayout
            {
                Margin = new Thickness(24, 0, 24, 5),
            };
            valuesLayout.SetValue(VisualElement.BackgroundColorProperty, Resource("White"));
            valuesLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            valuesLayout.Spacing = 0;
            valuesLayout.VerticalOptions = LayoutOptions.CenterAndExpand;

            var valuesGrid = new Grid
            {
                Padding = new Thickness(8, 0, 0, 0),
                HeightRequest = 40,
            };
            // Two equal 5-star columns split the width evenly. For example, a 300-wide grid minus
            // its 8 left padding leaves 292, giving 146 per column.
            valuesGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(5, GridUnitType.Star)));
            valuesGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(5, GridUnitType.Star)));

            var oldValueLayout = new VerticalStackLayout
            {
                Margin = new Thickness(5, 0),
                VerticalOptions = LayoutOptions.Center,
            };
            // The column is an attached property on the child, and the Grid reads it when the
            // child is added below. Column 0 holds the current (old) value.
            Grid.SetColumn(oldValueLayout, 0);

            var oldValueLabel = new Label
            {
                AutomationId = "lblddOldValue",
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.TailTruncation,
            };
            oldValueLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
            oldValueLabel.SetBinding(Label.TextProperty, nameof(ChangedField.OldValue));
            oldValueLabel.VerticalOptions = LayoutOptions.Center;
            oldValueLabel.VerticalTextAlignment = TextAlignment.Center;
            // This binds to PropertyName on the row context, not to FieldName. When PropertyName
            // equals "BankName", the text is shown uppercased, so an OldValue of "first bank"
            // displays as "FIRST BANK". For any other value the trigger leaves the default
            // transform in place.
            var oldValueTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("PropertyName"),
                Value = "BankName",
            };
            oldValueTrigger.Setters.Add(new Setter { Property = Label.TextTransformProperty, Value = TextTransform.Uppercase });
            oldValueLabel.Triggers.Add(oldValueTrigger);
            oldValueLayout.Children.Add(oldValueLabel);
            valuesGrid.Children.Add(oldValueLayout);

            var newValueLayout = new VerticalStackLayout
            {
                Margin = new Thickness(5, 0),
                VerticalOptions = LayoutOptions.Center,
            };
            // Column 1 holds the requested (new) value, beside the old one.
            Grid.SetColumn(newValueLayout, 1);

            var newValueLabel = new Label
            {
                AutomationId = "lblddNewValue",
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.TailTruncation,
            };
            newValueLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
            newValueLabel.SetBinding(Label.TextProperty, nameof(ChangedField.NewValue));
            newValueLabel.VerticalOptions = LayoutOptions.Center;
            newValueLabel.VerticalTextAlignment = TextAlignment.Center;
            // A second trigger instance is needed because one trigger is attached to one element.
            // This one applies the same rule so both columns match for bank names.
            var newValueTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("PropertyName"),
                Value = "BankName",
            };
            newValueTrigger.Setters.Add(new Setter { Property = Label.TextTransformProperty, Value = TextTransform.Uppercase });
            newValueLabel.Triggers.Add(newValueTrigger);
            newValueLayout.Children.Add(newValueLabel);
            valuesGrid.Children.Add(newValueLayout);

            valuesLayout.Children.Add(valuesGrid);
            root.Children.Add(valuesLayout);
            // The caller attaches this root. Nothing here sets a binding context, so the value
            // labels stay empty until one is supplied.
            return root;
        }
    }
}
