/*
 * Builds the visual tree for one row of the pay stub comparison list in code. It lays out a
 * two-row grid: the first row shows a code, its value on the "from" stub, a variance arrow and its
 * value on the "to" stub, and the second row holds a separator line. Every value is bound to the
 * row item that becomes the grid's binding context, and text and line styles are looked up as
 * dynamic resources.
 */
using DralaVan.Modules.Pay.Extensions;
using DralaVan.Modules.Pay.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVan.Modules.Pay.Helpers;
using Prism.Services;
using Prism.Navigation;
using Prism.Events;
using Essential.Interfaces;
using Prism.Common;
using Prism.Ioc;
using DralaVan.Shared;
using DralaVan.Modules.Pay.ViewModels;

using System.Runtime.CompilerServices;
namespace DralaVan.Modules.Pay.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[XamlFilePath("Views/ComparePayStubsView.xaml")]
	public partial class ComparePayStubsView : ContentPage
	{


		#region DataTemplates
		private sealed partial class ComparisonRowTemplate
		{
			/// <summary>
			/// Each call returns a new, independent grid, so the list can create one per row
			/// without any state being shared between rows.
			/// </summary>
			internal object LoadDataTemplate()
			{
				// There are five columns: three star columns share the free width equally for the
				// code, from and to values. A fixed 16-unit column between the from and to values
				// holds the arrow, and a 12-unit column sits at the far right.
				Xamarin.Forms.Grid grid = new Xamarin.Forms.Grid();
				grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Star });
				grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Star });
				grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = new Xamarin.Forms.GridLength(16) });
				grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Star });
				grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = new Xamarin.Forms.GridLength(12) });
				// Both rows size to their content, so the row height follows the label text and
				// the separator's own height.
				grid.RowDefinitions.Add(new Xamarin.Forms.RowDefinition { Height = Xamarin.Forms.GridLength.Auto });
				grid.RowDefinitions.Add(new Xamarin.Forms.RowDefinition { Height = Xamarin.Forms.GridLength.Auto });

				Xamarin.Forms.Label codeLabel = new Xamarin.Forms.Label
				{
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start,
					HorizontalOptions = Xamarin.Forms.LayoutOptions.StartAndExpand
				};
				Xamarin.Forms.Grid.SetRow(codeLabel, 0);
				Xamarin.Forms.Grid.SetColumn(codeLabel, 0);
				// Bindings resolve against the row item, so the item must expose CodeToDisplay,
				// and FromPaystub and ToPaystub objects that each have ValueToDisplay.
				codeLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("CodeToDisplay"));
				// A dynamic resource is looked up by key in the resource tree at runtime, so the
				// row updates if "Body_Regular" is replaced.
				codeLabel.SetDynamicResource(Xamarin.Forms.VisualElement.StyleProperty, "Body_Regular");
				grid.Children.Add(codeLabel);

				Xamarin.Forms.Label fromLabel = new Xamarin.Forms.Label
				{
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End,
					HorizontalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand
				};
				Xamarin.Forms.Grid.SetRow(fromLabel, 0);
				Xamarin.Forms.Grid.SetColumn(fromLabel, 1);
				fromLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("FromPaystub.ValueToDisplay"));
				fromLabel.SetDynamicResource(Xamarin.Forms.VisualElement.StyleProperty, "Body_Regular");
				grid.Children.Add(fromLabel);

				// A width request of 14 fits inside the 16-unit column reserved for the arrow.
				FFImageLoading.Svg.Forms.SvgCachedImage varianceIcon = new FFImageLoading.Svg.Forms.SvgCachedImage
				{
					HorizontalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand,
					WidthRequest = 14d
				};
				Xamarin.Forms.Grid.SetRow(varianceIcon, 0);
				Xamarin.Forms.Grid.SetColumn(varianceIcon, 2);
				varianceIcon.SetDynamicResource(Xamarin.CommunityToolkit.Effects.IconTintColorEffect.TintColorProperty, "Blue300");
				// The arrow is shown or hidden by ShowVarianceIcon, independently of which arrow
				// image the triggers choose.
				varianceIcon.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, new Xamarin.Forms.Binding("ShowVarianceIcon"));

				// Together with the trigger below, this gives one arrow image for each of the two
				// IsPositiveVariance values: up-right for "true" and down-right for "false".
				Xamarin.Forms.DataTrigger positiveTrigger = new Xamarin.Forms.DataTrigger(typeof(FFImageLoading.Svg.Forms.SvgCachedImage))
				{
					Binding = new Xamarin.Forms.Binding("IsPositiveVariance"),
					Value = "true"
				};
				positiveTrigger.Setters.Add(new Xamarin.Forms.Setter
				{
					Property = FFImageLoading.Forms.CachedImage.SourceProperty,
					Value = new DralaVan.Shared.Extensions.ImageResourceExtension { Source = "arrow_up_right_regular.svg" }.ProvideValue(null)
				});
				varianceIcon.Triggers.Add(positiveTrigger);

				Xamarin.Forms.DataTrigger negativeTrigger = new Xamarin.Forms.DataTrigger(typeof(FFImageLoading.Svg.Forms.SvgCachedImage))
				{
					Binding = new Xamarin.Forms.Binding("IsPositiveVariance"),
					Value = "false"
				};
				negativeTrigger.Setters.Add(new Xamarin.Forms.Setter
				{
					Property = FFImageLoading.Forms.CachedImage.SourceProperty,
					Value = new DralaVan.Shared.Extensions.ImageResourceExtension { Source = "arrow_down_right_regular.svg" }.ProvideValue(null)
				});
				varianceIcon.Triggers.Add(negativeTrigger);
				grid.Children.Add(varianceIcon);

				Xamarin.Forms.Label toLabel = new Xamarin.Forms.Label
				{
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End,
					HorizontalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand
				};
				Xamarin.Forms.Grid.SetRow(toLabel, 0);
				Xamarin.Forms.Grid.SetColumn(toLabel, 3);
				toLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("ToPaystub.ValueToDisplay"));
				toLabel.SetDynamicResource(Xamarin.Forms.VisualElement.StyleProperty, "Body_Regular");
				grid.Children.Add(toLabel);

				Xamarin.Forms.BoxView separator = new Xamarin.Forms.BoxView();
				Xamarin.Forms.Grid.SetRow(separator, 1);
				// The separator spans columns 0 to 3, so it stops before the 12-unit column at the
				// right edge.
				Xamarin.Forms.Grid.SetColumnSpan(separator, 4);
				separator.SetDynamicResource(Xamarin.Forms.VisualElement.StyleProperty, "Gray_Separator_Gray200");
				grid.Children.Add(separator);

				return grid;
			}
		}
		#endregion
	}
}
