/*
 * Builds two list-item DataTemplates in code for the Home page. One shows a time-off balance row,
 * with the benefit name and the available hours side by side. The other shows a labor code as a
 * single label. Each template binds to properties of the item it displays. Styles are found by
 * key, looking first in the page's resources and then in the application's, and stay unset when
 * neither has the key.
 */
using DralaVan.Shared.Styles;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Dashboard.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Home : ContentPage
    {
        private DataTemplate CreateTimeOffBalanceTemplate()
        {
            // The factory lambda runs for each item the list creates, so each item gets its own
            // grid and name scope.
            return new DataTemplate(() =>
            {
                var gridTimeOffBalance = new Grid
                {
                    StyleId = "gridTimeOffBalance",
                    BackgroundColor = Color.White
                };
                // A separate name scope per grid lets every item register the same name
                // "gridTimeOffBalance" without clashing with the others.
                var nameScope = new NameScope();
                NameScope.SetNameScope(gridTimeOffBalance, nameScope);
                ((INameScope)nameScope).RegisterName("gridTimeOffBalance", gridTimeOffBalance);

                // Two auto-width columns and one auto-height row: the benefit label goes in column
                // 0 and the hours label in column 1.
                gridTimeOffBalance.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                gridTimeOffBalance.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                gridTimeOffBalance.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var benefitLabel = new Label { Style = GetStyle("Body_Regular") };
                benefitLabel.SetBinding(Label.TextProperty, "Benefit");
                Grid.SetColumn(benefitLabel, 0);
                gridTimeOffBalance.Children.Add(benefitLabel);

                var availableHoursLabel = new Label
                {
                    Style = GetStyle("H5"),
                    FontAttributes = FontAttributes.Bold
                };
                availableHoursLabel.SetBinding(Label.TextProperty, "AvailableHours");
                Grid.SetColumn(availableHoursLabel, 1);
                gridTimeOffBalance.Children.Add(availableHoursLabel);

                return gridTimeOffBalance;
            });
        }

        private DataTemplate CreateLaborCodeTemplate()
        {
            return new DataTemplate(() =>
            {
                var laborCodeLabel = new Label
                {
                    Style = GetStyle("Body_Regular"),
                    AutomationId = "lblLaborCodes"
                };

                var codeSpan = new Span();
                codeSpan.SetBinding(Span.TextProperty, "Code");
                var nameSpan = new Span();
                nameSpan.SetBinding(Span.TextProperty, "Name");

                // The spans join into "Code - Name"; for example, Code "A12" and Name "Travel"
                // display as "A12 - Travel".
                var formattedText = new FormattedString();
                formattedText.Spans.Add(codeSpan);
                formattedText.Spans.Add(new Span { Text = " - " });
                formattedText.Spans.Add(nameSpan);
                laborCodeLabel.FormattedText = formattedText;

                return laborCodeLabel;
            });
        }

        /// <summary>
        /// Page resources are checked first, so a page style overrides an application style with
        /// the same key. A value that is not a Style makes the cast throw.
        /// </summary>
        private Style GetStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Style)value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return (Style)value;
            return null;
        }
    }
}
