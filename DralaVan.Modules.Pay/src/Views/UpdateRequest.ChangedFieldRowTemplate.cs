/*
 * Builds, in code, the view for one changed field: a label bound to the field's name, a grey strip
 * with translated old-value and new-value headings, and a white two-column grid whose cells are
 * bound to the old and new values. LoadDataTemplate creates a fresh element tree on each call and
 * returns its root StackLayout as object. The bindings resolve against the BindingContext that the
 * root inherits, so that context must expose FieldName, OldValue and NewValue. The local Translate
 * helper supplies the heading texts through TranslateResourceExtension.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.Extensions;
using DralaVan.Modules.Pay.Models;

namespace DralaVan.Modules.Pay.Views;

partial class UpdateRequest
{
    private sealed partial class ChangedFieldRowTemplate
    {
        /// <summary>
        /// Each call builds new, unshared elements, so every row gets its own labels. The nesting
        /// is: root, then the name label, the header strip and the values layout, with the grid
        /// inside the values layout.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var filingStatusLayout = new StackLayout
            {
                Padding = new Thickness(0, 15, 0, 0),
                AutomationId = "slFillingStatus",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0d,
                VerticalOptions = LayoutOptions.Start
            };

            var fieldNameLabel = new Label
            {
                Margin = new Thickness(24, 0, 0, 5),
                AutomationId = "lblFillingStatus",
                LineBreakMode = LineBreakMode.TailTruncation
            };
            // The style is set as a dynamic resource, so the key is looked up through the
            // element's resource hierarchy once the element is attached, and the label follows
            // later changes to that resource.
            fieldNameLabel.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
            // The binding is a path relative to the inherited BindingContext with no explicit
            // source, so each row shows its own item's FieldName.
            fieldNameLabel.SetBinding(Label.TextProperty, nameof(ChangedField.FieldName));
            filingStatusLayout.Children.Add(fieldNameLabel);

            var headerLayout = new StackLayout
            {
                Margin = new Thickness(24, 0),
                Padding = new Thickness(8, 0, 0, 0),
                HeightRequest = 30d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            headerLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "Gray400");

            var oldValueHeader = new Label
            {
                Margin = new Thickness(5, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start
            };
            oldValueHeader.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular_White");
            // The heading text comes from Translate once, at build time, and is stored with
            // SetValue rather than bound. It stays fixed for the life of this element.
            oldValueHeader.SetValue(Label.TextProperty, Translate("OldValue"));
            oldValueHeader.VerticalOptions = LayoutOptions.CenterAndExpand;
            oldValueHeader.VerticalTextAlignment = TextAlignment.Center;
            headerLayout.Children.Add(oldValueHeader);

            var newValueHeader = new Label
            {
                Margin = new Thickness(5, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            };
            newValueHeader.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular_White");
            newValueHeader.SetValue(Label.TextProperty, Translate("NewValue"));
            newValueHeader.VerticalOptions = LayoutOptions.CenterAndExpand;
            newValueHeader.VerticalTextAlignment = TextAlignment.Center;
            headerLayout.Children.Add(newValueHeader);
            filingStatusLayout.Children.Add(headerLayout);

            var valuesLayout = new StackLayout
            {
                Margin = new Thickness(24, 0, 24, 5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0d,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            valuesLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");

            var valuesGrid = new Grid
            {
                Padding = new Thickness(8, 0, 0, 0),
                HeightRequest = 40d
            };
            // Both columns are 5*, so they split the width evenly. For example, a grid 308 wide
            // with 8 of left padding leaves 300, giving 150 to each value.
            valuesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5d, GridUnitType.Star) });
            valuesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5d, GridUnitType.Star) });

            var oldValueLabel = new Label
            {
                Margin = new Thickness(5, 0),
                AutomationId = "lblFillingStatusOldValue",
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            // Column 0 holds the old value, which lines it up under the left-hand heading in the
            // header strip.
            Grid.SetColumn(oldValueLabel, 0);
            oldValueLabel.SetDynamicResource(VisualElement.StyleProperty, "H5");
            oldValueLabel.SetBinding(Label.TextProperty, nameof(ChangedField.OldValue));
            oldValueLabel.VerticalOptions = LayoutOptions.Center;
            oldValueLabel.VerticalTextAlignment = TextAlignment.Center;
            valuesGrid.Children.Add(oldValueLabel);

            var newValueLabel = new Label
            {
                Margin = new Thickness(5, 0),
                AutomationId = "lblFillingStatusNewValue",
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            // Column 1 holds the new value, beside the old one.
            Grid.SetColumn(newValueLabel, 1);
            newValueLabel.SetDynamicResource(VisualElement.StyleProperty, "H5");
            newValueLabel.SetBinding(Label.TextProperty, nameof(ChangedField.NewValue));
            newValueLabel.VerticalOptions = LayoutOptions.Center;
            newValueLabel.VerticalTextAlignment = TextAlignment.Center;
            valuesGrid.Children.Add(newValueLabel);

            valuesLayout.Children.Add(valuesGrid);
            filingStatusLayout.Children.Add(valuesLayout);
            return filingStatusLayout;

            // The extension is cast to IMarkupExtension so ProvideValue can be called directly,
            // outside XAML parsing. It is given a null service provider, with the warning silenced
            // by the null-forgiving operator, and whatever it returns is passed back as object.
            static object Translate(string key) =>
                ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null!);
        }
    }
}
