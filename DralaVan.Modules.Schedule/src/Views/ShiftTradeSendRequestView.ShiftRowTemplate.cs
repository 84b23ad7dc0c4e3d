/*
 * Builds the visual tree for one shift row by hand and returns it as a DataTemplate's content: a
 * day name and number on the left, and on the right a colour bar, bound detail labels and a
 * bindable list of labor codes, with a thin separator beneath. Each style, colour and converter is
 * looked up by key in FindResource, which searches the parentValues chain first and the
 * application resources second, so parentValues must be set before any template is loaded. The
 * labor-code list gets its own nested template loader, whose chain is this row's new elements
 * placed ahead of the current chain.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.Schedule.Views;

public partial class ShiftTradeSendRequestView : global::Microsoft.Maui.Controls.ContentPage
{
    private sealed partial class ShiftRowTemplate
    {
        /// <summary>
        /// Runs each time the template is instantiated, so each row gets a fresh, unshared element
        /// tree whose bindings resolve against that row's binding context.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // Column 0 sizes to the day stack and column 1 takes the remaining width; row 0 holds
            // the content, and row 1 is a star row for the separator.
            var shiftGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star)
                },
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Star)
                }
            };

            var dayStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0d,
                Padding = new Thickness(32d, 16d, -8d, 0d)
            };
            Grid.SetColumn(dayStack, 0);
            Grid.SetRow(dayStack, 0);

            var dayNameLabel = new Label
            {
                TextTransform = TextTransform.Uppercase,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)FindResource("Body_Regular"),
                TextColor = (Color)FindResource("Gray400"),
                AutomationId = "lblShiftDayName"
            };
            dayNameLabel.SetBinding(Label.TextProperty, "ListDateDayName");
            dayStack.Children.Add(dayNameLabel);

            var dayNumberLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)FindResource("H2"),
                AutomationId = "lblShiftDate"
            };
            dayNumberLabel.SetBinding(Label.TextProperty, "ListDateDayNumber");
            dayStack.Children.Add(dayNumberLabel);
            shiftGrid.Children.Add(dayStack);

            var detailsColumn = new StackLayout
            {
                Padding = new Thickness(16d)
            };
            Grid.SetColumn(detailsColumn, 1);
            Grid.SetRow(detailsColumn, 0);

            // The 4-unit first column gives the colour bar its width; the text stack fills column
            // 1.
            var detailsGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Star)
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(4d)),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Auto)
                }
            };

            var shiftColorBox = new BoxView
            {
                AutomationId = "bvShiftColor"
            };
            shiftColorBox.SetBinding(BoxView.ColorProperty, "Color");
            Grid.SetColumn(shiftColorBox, 0);
            Grid.SetRow(shiftColorBox, 0);
            detailsGrid.Children.Add(shiftColorBox);

            var detailsStack = new StackLayout
            {
                Padding = new Thickness(8d, 0d),
                Spacing = 4d
            };
            Grid.SetColumn(detailsStack, 1);
            Grid.SetRow(detailsStack, 0);

            detailsStack.Children.Add(CreateDetailLabel("ShiftDuration", "H5", "lblShiftDuration"));
            detailsStack.Children.Add(CreateDetailLabel("EmployeeName", "H5", "lblEmployeeName"));
            detailsStack.Children.Add(CreateDetailLabel("LocationName", "Body_Regular", "lblLocationName"));
            detailsStack.Children.Add(CreateDetailLabel("PositionName", "Body_Regular", "lblPositionName"));
            detailsStack.Children.Add(CreateDetailLabel("DepartmentName", "Body_Regular", "lblDepartmentName"));

            var laborCodesStack = new StackLayout
            {
                AutomationId = "slLaborCodes"
            };
            // Visibility and items both come from LaborCodes, so the stack's visibility follows
            // whatever the converter returns for that same list.
            laborCodesStack.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("LaborCodes", converter: (IValueConverter)FindResource("InverseIsEmptyListToBoolConverter")));
            laborCodesStack.SetBinding(BindableLayout.ItemsSourceProperty, "LaborCodes");

            var laborCodeTemplate = new DataTemplate();
            var laborCodeLoader = new ShiftTradeSendRequestView.ShiftRowTemplate.LaborCodeRowTemplate();
            // The nested chain lists the template and the new layouts from innermost to outermost,
            // followed by this row's own chain. A nested lookup therefore checks the closest
            // elements first. With 6 new entries and an existing chain of n, the nested chain has
            // 6 + n entries.
            laborCodeLoader.parentValues = WithParents(laborCodeTemplate, laborCodesStack, detailsStack, detailsGrid, detailsColumn, shiftGrid);
            laborCodeLoader.root = root;
            // Assigning the loader's method rather than a built tree lets each labor-code item get
            // its own instance when the layout creates it.
            laborCodeTemplate.LoadTemplate = laborCodeLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate(laborCodesStack, laborCodeTemplate);

            detailsStack.Children.Add(laborCodesStack);
            detailsGrid.Children.Add(detailsStack);
            detailsColumn.Children.Add(detailsGrid);
            shiftGrid.Children.Add(detailsColumn);

            var separator = new BoxView
            {
                HeightRequest = 1d,
                BackgroundColor = (Color)FindResource("Gray200")
            };
            // Row 1 with a span of 2 stretches the 1-unit line under both columns.
            Grid.SetRow(separator, 1);
            Grid.SetColumnSpan(separator, 2);
            shiftGrid.Children.Add(separator);

            return shiftGrid;
        }

        /// <summary>
        /// Shared by the five detail labels, which differ only in the bound property, style key and
        /// automation id.
        /// </summary>
        private Label CreateDetailLabel(string path, string styleKey, string automationId)
        {
            var label = new Label
            {
                Style = (Style)FindResource(styleKey),
                AutomationId = automationId
            };
            label.SetBinding(Label.TextProperty, path);
            return label;
        }

        /// <summary>
        /// The new elements come first, so they take precedence over the existing chain in lookups.
        /// </summary>
        private object[] WithParents(params object[] elements)
        {
            var values = new object[elements.Length + parentValues.Length];
            elements.CopyTo(values, 0);
            parentValues.CopyTo(values, elements.Length);
            return values;
        }

        /// <summary>
        /// Returns the first match from any VisualElement in the chain, in order. Non-visual
        /// entries such as the DataTemplate are skipped. If neither the chain nor
        /// Application.Current has the key, the result is null, which the callers cast directly to
        /// Style, Color or IValueConverter.
        /// </summary>
        private object FindResource(string key)
        {
            foreach (var parent in parentValues)
            {
                if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
                {
                    return value;
                }
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            {
                return appValue;
            }

            return null;
        }
    }
}
