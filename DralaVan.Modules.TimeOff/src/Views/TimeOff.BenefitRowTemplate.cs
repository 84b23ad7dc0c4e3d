/*
 * Builds the visual tree for one benefit row of the time-off page: a four-row, two-column grid.
 * The left column stacks the benefit name, the balance and an "Available" caption. The right
 * column holds a used-hours block, and a separator runs along the bottom. Row text comes from
 * bindings with no explicit source, so it resolves against each row's TimeOffAccrualDetails
 * binding context. Column widths, the used-hours visibility and alternate margins bind to the
 * element named "vwTimeOff", which FindTimeOffView locates. Styles are looked up by key through
 * FindStaticResource.
 */
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeOff.Extensions;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOff : ContentPage
{
    private sealed partial class BenefitRowTemplate
    {
        /// <summary>
        /// Returns a fresh grid on each call, so every row gets its own controls and bindings.
        /// </summary>
        internal object LoadDataTemplate()
        {
            Grid grid = new()
            {
                ColumnSpacing = 0.0,
                RowSpacing = 0.0,
                VerticalOptions = LayoutOptions.Start
            };
            // Gives the row its own name scope. Nothing in this method registers a name in it, so
            // the lookup below falls through to the outer scopes.
            NameScope nameScope = new();
            NameScope.SetNameScope(grid, nameScope);

            // Rows hold the name (sized to content), the balance (takes the remaining height), the
            // caption (sized to content) and a one-unit-high separator row.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.0) });

            // Resolved once here and reused as the explicit source for the column widths and every
            // ShowUsedHours binding below.
            object timeOffView = FindTimeOffView(nameScope);

            ColumnDefinition policyColumn = new();
            // Both widths come from the page-level view, so all rows share the same column layout.
            policyColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("PolicyColumnWidth", source: timeOffView));
            grid.ColumnDefinitions.Add(policyColumn);
            ColumnDefinition usedHoursColumn = new();
            usedHoursColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("UsedHoursColumnWidth", source: timeOffView));
            grid.ColumnDefinitions.Add(usedHoursColumn);

            Label benefitNameLabel = new()
            {
                Margin = new Thickness(0.0, 24.0, 0.0, 0.0),
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            Grid.SetRow(benefitNameLabel, 0);
            Grid.SetColumn(benefitNameLabel, 0);
            // The stringFormat makes the automation id unique per row. For example, a
            // BenefitDescription of "Vacation" yields "BenefitDescription Vacation".
            benefitNameLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(TimeOffAccrualDetails.BenefitDescription), stringFormat: "BenefitDescription {0}"));
            AutomationProperties.SetIsInAccessibleTree(benefitNameLabel, true);
            benefitNameLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
            benefitNameLabel.SetBinding(Label.TextProperty, new Binding(nameof(TimeOffAccrualDetails.BenefitDescription)));
            benefitNameLabel.VerticalTextAlignment = TextAlignment.Center;
            // When the bound ShowUsedHours value matches "False", the top margin shrinks from 24
            // to 15, compacting the row when the used-hours column is hidden.
            benefitNameLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("ShowUsedHours", source: timeOffView),
                Value = "False",
                Setters =
                {
                    new Setter
                    {
                        Property = View.MarginProperty,
                        Value = new Thickness(0.0, 15.0, 0.0, 0.0)
                    }
                }
            });
            grid.Children.Add(benefitNameLabel);

            Label balanceLabel = new()
            {
                Margin = new Thickness(0.0, 0.0, 0.0, 0.0),
                HorizontalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(balanceLabel, 1);
            Grid.SetRowSpan(balanceLabel, 1);
            Grid.SetColumn(balanceLabel, 0);
            // Uses the same description with a different prefix, so the balance id (for example
            // "BenefitBalance Vacation") does not collide with the name label's id.
            balanceLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(TimeOffAccrualDetails.BenefitDescription), stringFormat: "BenefitBalance {0}"));
            AutomationProperties.SetIsInAccessibleTree(balanceLabel, true);
            balanceLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("H1"));
            balanceLabel.SetBinding(Label.TextProperty, new Binding(nameof(TimeOffAccrualDetails.AvailableTitleText)));
            balanceLabel.VerticalTextAlignment = TextAlignment.Center;
            // Adds a 7-unit top margin in place of zero when used hours are hidden.
            balanceLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("ShowUsedHours", source: timeOffView),
                Value = "False",
                Setters =
                {
                    new Setter
                    {
                        Property = View.MarginProperty,
                        Value = new Thickness(0.0, 7.0, 0.0, 0.0)
                    }
                }
            });
            grid.Children.Add(balanceLabel);

            Label availableCaptionLabel = new()
            {
                Margin = new Thickness(0.0, 0.0, 0.0, 0.0),
                AutomationId = "lblAvailableOrUsedHours",
                HorizontalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(availableCaptionLabel, 2);
            Grid.SetColumn(availableCaptionLabel, 0);
            AutomationProperties.SetIsInAccessibleTree(availableCaptionLabel, true);
            availableCaptionLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
            // The translated caption is set as a fixed value when the template is built, not as a
            // binding. A null service provider is passed to the markup extension.
            availableCaptionLabel.SetValue(Label.TextProperty, ((IMarkupExtension)new TranslateResourceExtension { Text = "lblAvailable" }).ProvideValue(null));
            availableCaptionLabel.VerticalTextAlignment = TextAlignment.Center;
            // With used hours hidden, the caption gets 7 above and 15 below, padding the bottom of
            // the row.
            availableCaptionLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("ShowUsedHours", source: timeOffView),
                Value = "False",
                Setters =
                {
                    new Setter
                    {
                        Property = View.MarginProperty,
                        Value = new Thickness(0.0, 7.0, 0.0, 15.0)
                    }
                }
            });
            grid.Children.Add(availableCaptionLabel);

            // Sits in the middle row of the right column, so it lines up vertically with the
            // balance label.
            StackLayout usedHoursLayout = new()
            {
                Margin = new Thickness(0.0, 0.0, 24.0, 0.0),
                AutomationId = "lblUsedTitleText",
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(usedHoursLayout, 1);
            Grid.SetColumn(usedHoursLayout, 1);
            AutomationProperties.SetIsInAccessibleTree(usedHoursLayout, true);
            // The whole used-hours block is shown or hidden directly by ShowUsedHours on the
            // page-level view.
            usedHoursLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowUsedHours", source: timeOffView));
            usedHoursLayout.Orientation = StackOrientation.Vertical;
            usedHoursLayout.Spacing = 5.0;
            usedHoursLayout.VerticalOptions = LayoutOptions.Center;

            Label usedHoursLabel = new();
            usedHoursLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(TimeOffAccrualDetails.BenefitDescription), stringFormat: "UsedHours {0}"));
            usedHoursLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
            usedHoursLabel.SetBinding(Label.TextProperty, new Binding(nameof(TimeOffAccrualDetails.UsedTitleTextFormatted)));
            usedHoursLabel.VerticalTextAlignment = TextAlignment.Center;
            usedHoursLayout.Children.Add(usedHoursLabel);
            grid.Children.Add(usedHoursLayout);

            // Spans both columns so the divider crosses the full row width. Its 24-unit top margin
            // separates it from the caption.
            BoxView separator = new()
            {
                Margin = new Thickness(0.0, 24.0, -0.0, 0.0)
            };
            Grid.SetRow(separator, 3);
            Grid.SetColumn(separator, 0);
            Grid.SetColumnSpan(separator, 2);
            separator.SetValue(VisualElement.StyleProperty, FindStaticResource("Gray_Separator"));
            grid.Children.Add(separator);
            return grid;
        }

        /// <summary>
        /// Tries the template's own scope first, then each outer scope in the listed order. It
        /// returns the first element named "vwTimeOff", or null if no scope has one.
        /// </summary>
        private object FindTimeOffView(INameScope templateScope)
        {
            // The null-conditional call below skips any scope in this array that is null.
            INameScope[] scopes = { templateScope, _scope127, _scope117, _scope113, _scope53, _scope20, _scope7, _scope0 };
            foreach (INameScope scope in scopes)
            {
                object view = scope?.FindByName("vwTimeOff");
                if (view != null)
                {
                    return view;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the value from the first parent in parentValues that is a VisualElement and
        /// whose Resources contains the key. Parents that are not visual elements are skipped.
        /// </summary>
        private object FindStaticResource(string key)
        {
            foreach (object parent in parentValues)
            {
                if (parent is VisualElement visualElement && visualElement.Resources.TryGetValue(key, out object value))
                {
                    return value;
                }
            }
            // Falls back to application-level resources when no parent defines the key. The result
            // is null if the key is found nowhere or there is no current application.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
            {
                return appValue;
            }
            return null;
        }
    }
}
