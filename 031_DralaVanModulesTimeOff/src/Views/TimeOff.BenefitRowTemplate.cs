using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeOff.Extensions;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOff : ContentPage
{
    private sealed partial class ch
    {
        internal object LoadDataTemplate()
        {
            Grid grid = new()
            {
                ColumnSpacing = 0.0,
                RowSpacing = 0.0,
                VerticalOptions = LayoutOptions.Start
            };
            NameScope nameScope = new();
            NameScope.SetNameScope(grid, nameScope);

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Fixed one-unit row at the bottom holds the separator line that ends each benefit
            // row.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.0) });

            // The column widths and the ShowUsedHours triggers bind to this view, not to the row's
            // item. If no scope knows "vwTimeOff", the source is null and those bindings get no
            // value.
            object timeOffView = FindTimeOffView(nameScope);

            ColumnDefinition policyColumn = new();
            policyColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("PolicyColumnWidth", source: timeOffView));
            grid.ColumnDefinitions.Add(policyColumn);
            ColumnDefinition usedHoursColumn = new();
            usedHoursColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("UsedHoursColumnWidth", source: timeOffView));
            grid.ColumnDefinitions.Add(usedHoursColumn);

            Label label = new()
            {
                Margin = new Thickness(0.0, 24.0, 0.0, 0.0),
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            Grid.SetRow(label, 0);
            Grid.SetColumn(label, 0);
            label.SetBinding(Element.AutomationIdProperty, new Binding(nameof(TimeOffAccrualDetails.BenefitDescription), stringFormat: "BenefitDescription {0}"));
            AutomationProperties.SetIsInAccessibleTree(label, true);
            label.SetValue(VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
            label.SetBinding(Label.TextProperty, new Binding(nameof(TimeOffAccrualDetails.BenefitDescription)));
            label.VerticalTextAlignment = TextAlignment.Center;
            // Runs only when the view reports ShowUsedHours as false, i.e. when the used-hours
            // column is hidden. The 24-unit top margin then shrinks to 15.
            label.Triggers.Add(new DataTrigger(typeof(Label))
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
            grid.Children.Add(label);

            Label label2 = new()
            {
                Margin = new Thickness(0.0, 0.0, 0.0, 0.0),
                HorizontalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(label2, 1);
            Grid.SetRowSpan(label2, 1);
            Grid.SetColumn(label2, 0);
            // The AutomationId is formatted from BenefitDescription, not from the balance, so each
            // row's test id stays tied to its benefit name, e.g. "BenefitBalance Vacation".
            label2.SetBinding(Element.AutomationIdProperty, new Binding(nameof(TimeOffAccrualDetails.BenefitDescription), stringFormat: "BenefitBalance {0}"));
            AutomationProperties.SetIsInAccessibleTree(label2, true);
            label2.SetValue(VisualElement.StyleProperty, FindStaticResource("H1"));
            // The large H1 text is the available balance taken from the item's AvailableTitleText.
            label2.SetBinding(Label.TextProperty, new Binding(nameof(TimeOffAccrualDetails.AvailableTitleText)));
            label2.VerticalTextAlignment = TextAlignment.Center;
            label2.Triggers.Add(new DataTrigger(typeof(Label))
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
            grid.Children.Add(label2);

            Label label3 = new()
            {
                Margin = new Thickness(0.0, 0.0, 0.0, 0.0),
                AutomationId = "lblAvailableOrUsedHours",
                HorizontalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(label3, 2);
            Grid.SetColumn(label3, 0);
            AutomationProperties.SetIsInAccessibleTree(label3, true);
            label3.SetValue(VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
            // The caption is a fixed translated resource. Being set once, it does not follow the
            // bound item.
            label3.SetValue(Label.TextProperty, ((IMarkupExtension)new TranslateResourceExtension { Text = "lblAvailable" }).ProvideValue(null));
            label3.VerticalTextAlignment = TextAlignment.Center;
            // Without the used-hours column, the caption gets a 15-unit bottom margin. This
            // matches the reduced 15-unit top margin on the name.
            label3.Triggers.Add(new DataTrigger(typeof(Label))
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
            grid.Children.Add(label3);

            // The used-hours block sits in column 1 of the balance row, so it lines up with the
            // balance rather than with the name.
            StackLayout element = new()
            {
                Margin = new Thickness(0.0, 0.0, 24.0, 0.0),
                AutomationId = "lblUsedTitleText",
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(element, 1);
            Grid.SetColumn(element, 1);
            AutomationProperties.SetIsInAccessibleTree(element, true);
            // Hiding this block relies on visibility alone. Column 1 keeps whatever width
            // UsedHoursColumnWidth supplies.
            element.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowUsedHours", source: timeOffView));
            element.Orientation = StackOrientation.Vertical;
            element.Spacing = 5.0;
            element.VerticalOptions = LayoutOptions.Center;

            Label label5 = new();
            label5.SetBinding(Element.AutomationIdProperty, new Binding(nameof(TimeOffAccrualDetails.BenefitDescription), stringFormat: "UsedHours {0}"));
            label5.SetValue(VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
            label5.SetBinding(Label.TextProperty, new Binding(nameof(TimeOffAccrualDetails.UsedTitleTextFormatted)));
            label5.VerticalTextAlignment = TextAlignment.Center;
            element.Children.Add(label5);
            grid.Children.Add(element);

            BoxView element3 = new()
            {
                Margin = new Thickness(0.0, 24.0, -0.0, 0.0)
            };
            // The separator spans both columns, so the line runs under the used-hours column too
            // when it is shown.
            Grid.SetRow(element3, 3);
            Grid.SetColumn(element3, 0);
            Grid.SetColumnSpan(element3, 2);
            element3.SetValue(VisualElement.StyleProperty, FindStaticResource("Gray_Separator"));
            grid.Children.Add(element3);
            return grid;
        }

        private object FindTimeOffView(INameScope templateScope)
        {
            // Search order goes from the template's own scope outward to the page scopes. The
            // first scope that knows "vwTimeOff" wins, and null entries are skipped.
            INameScope[] scopes = { templateScope, _scope127, _scope117, _scope113, _scope53, _scope20, _scope7, _scope0 };
            foreach (INameScope scope in scopes)
            {
                // FindByName is called on each scope in turn. A scope that lacks the name returns
                // null and the loop moves on.
                object view = scope?.FindByName("vwTimeOff");
                if (view != null)
                {
                    return view;
                }
            }
            return null;
        }

        private object FindStaticResource(string key)
        {
            // Resources are looked up on enclosing elements first, in parentValues order, then at
            // application level. A missing key yields null, which leaves the element's style
            // unset.
            foreach (object parent in parentValues)
            {
                if (parent is VisualElement visualElement && visualElement.Resources.TryGetValue(key, out object value))
                {
                    return value;
                }
            }
            // Application.Current can be null, for example outside a running app, so it is checked
            // before its resources are read.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
            {
                return appValue;
            }
            return null;
        }
    }
}
