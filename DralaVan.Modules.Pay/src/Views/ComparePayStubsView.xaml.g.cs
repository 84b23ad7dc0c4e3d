namespace DralaVan.Modules.Pay.Views {
    using FFImageLoading.Forms;
    using FFImageLoading.Svg.Forms;
    using DralaVan.Shared.Extensions;
    using Xamarin.CommunityToolkit.Effects;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class ComparePayStubsView : ContentPage {

        private DataTemplate PayStubComparisonRowTemplate => new DataTemplate(CreatePayStubComparisonRow);

        private object CreatePayStubComparisonRow() {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var codeDescription = new Label {
                Style = (Style)LookupResource("Body_Regular"),
                HorizontalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            codeDescription.SetBinding(Label.TextProperty, "CodeToDisplay");
            Grid.SetRow(codeDescription, 0);
            Grid.SetColumn(codeDescription, 0);
            grid.Children.Add(codeDescription);

            var fromPaystubAmountLabel = new Label {
                Style = (Style)LookupResource("Body_Regular"),
                HorizontalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            fromPaystubAmountLabel.SetBinding(Label.TextProperty, "FromPaystub.ValueToDisplay");
            Grid.SetRow(fromPaystubAmountLabel, 0);
            Grid.SetColumn(fromPaystubAmountLabel, 1);
            grid.Children.Add(fromPaystubAmountLabel);

            var varianceIndicatorImage = new SvgCachedImage {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = 14d
            };
            Grid.SetRow(varianceIndicatorImage, 0);
            Grid.SetColumn(varianceIndicatorImage, 2);
            IconTintColorEffect.SetTintColor(varianceIndicatorImage, (Color)LookupResource("Blue300"));
            varianceIndicatorImage.SetBinding(VisualElement.IsVisibleProperty, "ShowVarianceIcon");

            var positiveVarianceTrigger = new DataTrigger(typeof(SvgCachedImage)) {
                Binding = new Binding("IsPositiveVariance"),
                Value = true
            };
            positiveVarianceTrigger.Setters.Add(new Setter {
                Property = CachedImage.SourceProperty,
                Value = ((IMarkupExtension)new ImageResourceExtension { Source = "arrow_up_right_regular.svg" }).ProvideValue(null)
            });
            varianceIndicatorImage.Triggers.Add(positiveVarianceTrigger);

            var negativeVarianceTrigger = new DataTrigger(typeof(SvgCachedImage)) {
                Binding = new Binding("IsPositiveVariance"),
                Value = false
            };
            negativeVarianceTrigger.Setters.Add(new Setter {
                Property = CachedImage.SourceProperty,
                Value = ((IMarkupExtension)new ImageResourceExtension { Source = "arrow_down_right_regular.svg" }).ProvideValue(null)
            });
            varianceIndicatorImage.Triggers.Add(negativeVarianceTrigger);
            grid.Children.Add(varianceIndicatorImage);

            var toPaystubAmountLabel = new Label {
                Style = (Style)LookupResource("Body_Regular"),
                HorizontalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            toPaystubAmountLabel.SetBinding(Label.TextProperty, "ToPaystub.ValueToDisplay");
            Grid.SetRow(toPaystubAmountLabel, 0);
            Grid.SetColumn(toPaystubAmountLabel, 3);
            grid.Children.Add(toPaystubAmountLabel);

            var separator = new BoxView {
                Style = (Style)LookupResource("Gray_Separator_Gray200")
            };
            Grid.SetRow(separator, 1);
            Grid.SetColumnSpan(separator, 4);
            grid.Children.Add(separator);

            return grid;
        }

        private object LookupResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value)) {
                return value;
            }
            var appResources = Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value)) {
                return value;
            }
            return null;
        }
    }
}
