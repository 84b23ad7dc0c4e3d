/*
 * Builds, in code, the visual tree for one row that compares a pay item between two pay stubs. The
 * tree is a five-column, two-row grid. Row 0 holds the item code, the "from" value, a variance
 * arrow and the "to" value. Row 1 holds a separator line. Every binding path is resolved against
 * the row's binding context. Styles and colours come from application resources through
 * GetResource, which returns a default value rather than failing when a resource is absent.
 */
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Extensions;
using Prism.AppModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Effects;
using FFImageLoading;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using DralaVan.Shared.Controls;
namespace DralaVan.Modules.Pay.Views
{
    public partial class ComparePayStubsView : ContentPage
    {
        private sealed partial class ComparisonRowTemplate
        {
            internal object LoadDataTemplate()
            {
                // Columns: code and "from" share star width, then a fixed 16-unit column for the
                // 14-wide icon, then "to" at star width, then a 12-unit column that no child
                // occupies.
                var grid = new Grid();
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var codeLabel = new Label();
                Grid.SetRow(codeLabel, 0);
                Grid.SetColumn(codeLabel, 0);
                // Binding paths are relative to each row's binding context, so they resolve only
                // once the template is applied to an item.
                codeLabel.SetBinding(Label.TextProperty, "CodeToDisplay");
                // If "Body_Regular" is not found, GetResource returns null and the label keeps its
                // default look.
                codeLabel.Style = GetResource<Style>("Body_Regular");
                codeLabel.HorizontalTextAlignment = TextAlignment.Start;
                codeLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
                grid.Children.Add(codeLabel);

                var fromLabel = new Label();
                Grid.SetRow(fromLabel, 0);
                Grid.SetColumn(fromLabel, 1);
                fromLabel.SetBinding(Label.TextProperty, "FromPaystub.ValueToDisplay");
                fromLabel.Style = GetResource<Style>("Body_Regular");
                fromLabel.HorizontalTextAlignment = TextAlignment.End;
                fromLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
                grid.Children.Add(fromLabel);

                var varianceIcon = new SvgCachedImage();
                Grid.SetRow(varianceIcon, 0);
                Grid.SetColumn(varianceIcon, 2);
                varianceIcon.HorizontalOptions = LayoutOptions.EndAndExpand;
                varianceIcon.WidthRequest = 14d;
                varianceIcon.SetValue(IconTintColorEffect.TintColorProperty, GetResource<Color>("Blue300"));
                // Visibility is bound apart from the arrow triggers, so a row whose
                // ShowVarianceIcon is false hides the icon whatever IsPositiveVariance holds.
                varianceIcon.SetBinding(VisualElement.IsVisibleProperty, "ShowVarianceIcon");

                // This trigger sets the up-right arrow when IsPositiveVariance matches its Value;
                // the image source is produced once, when this method runs.
                var positiveTrigger = new DataTrigger(typeof(SvgCachedImage))
                {
                    Binding = new Binding("IsPositiveVariance"),
                    Value = "true"
                };
                positiveTrigger.Setters.Add(new Setter
                {
                    Property = CachedImage.SourceProperty,
                    Value = new ImageResourceExtension { Source = "arrow_up_right_regular.svg" }.ProvideValue(null)
                });
                varianceIcon.Triggers.Add(positiveTrigger);

                // Mirrors the positive trigger with the down-right arrow; when neither trigger
                // matches, no source is set by this code.
                var negativeTrigger = new DataTrigger(typeof(SvgCachedImage))
                {
                    Binding = new Binding("IsPositiveVariance"),
                    Value = "false"
                };
                negativeTrigger.Setters.Add(new Setter
                {
                    Property = CachedImage.SourceProperty,
                    Value = new ImageResourceExtension { Source = "arrow_down_right_regular.svg" }.ProvideValue(null)
                });
                varianceIcon.Triggers.Add(negativeTrigger);
                grid.Children.Add(varianceIcon);

                var toLabel = new Label();
                Grid.SetRow(toLabel, 0);
                Grid.SetColumn(toLabel, 3);
                toLabel.SetBinding(Label.TextProperty, "ToPaystub.ValueToDisplay");
                toLabel.Style = GetResource<Style>("Body_Regular");
                toLabel.HorizontalTextAlignment = TextAlignment.End;
                toLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
                grid.Children.Add(toLabel);

                var separator = new BoxView();
                Grid.SetRow(separator, 1);
                // Spanning four columns from column 0 covers columns 0 to 3, so the line stops
                // short of the last 12-unit column.
                Grid.SetColumnSpan(separator, 4);
                separator.Style = GetResource<Style>("Gray_Separator_Gray200");
                grid.Children.Add(separator);

                return grid;
            }

            /// <summary>
            /// Returns default(T) in three cases: there is no current Application, the key is
            /// absent, or the stored value is not a T. Callers get null for a Style instead of an
            /// exception.
            /// </summary>
            private static T GetResource<T>(string key)
            {
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) && value is T typed)
                {
                    return typed;
                }
                return default(T);
            }
        }
    }
}
