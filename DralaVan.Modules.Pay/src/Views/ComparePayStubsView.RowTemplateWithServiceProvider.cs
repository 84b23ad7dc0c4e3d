/*
 * Builds, in code, the visual for one row of a pay stub comparison: a code name, the "from" value,
 * a variance arrow icon and the "to" value, with a thin separator below. LoadDataTemplate creates
 * the controls and binds them by property path to the row's data context. It resolves each style,
 * color and image through ProvideValue. ProvideValue assembles the service provider that XAML
 * markup extensions expect, combining the objects being set with the parentValues chain.
 */
using System;
using System.Reflection;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using DralaVan.Shared.Extensions;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace DralaVan.Modules.Pay.Views
{
    public partial class ComparePayStubsView : ContentPage
    {
        private sealed partial class ComparisonRowTemplate
        {
            /// <summary>
            /// Each call returns a new Grid with its own NameScope, so rows built from this
            /// template share no controls or named elements. Bindings give only paths, so every
            /// value comes from whatever BindingContext the row receives.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid();
                var nameScope = new NameScope();
                NameScope.SetNameScope(grid, nameScope);

                // The three star columns share whatever width is left after the fixed 16 and 12
                // columns. For example, a 316-unit row leaves 316 − 28 = 288, giving 96 units each
                // to the name, from and to columns.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
                // Both rows are Auto: the first sizes to its tallest child, the second to the
                // separator.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var rateName = new Label();
                Grid.SetRow(rateName, 0);
                Grid.SetColumn(rateName, 0);
                rateName.SetBinding(Label.TextProperty, "CodeToDisplay");
                // The style is resolved by key when the row is built; the targets passed (label,
                // then grid) are placed ahead of parentValues in the chain handed to the
                // extension.
                rateName.Style = (Style)ProvideValue(new StaticResourceExtension { Key = "Body_Regular" },
                    VisualElement.StyleProperty, nameScope, 479, 56, rateName, grid);
                rateName.HorizontalTextAlignment = TextAlignment.Start;
                rateName.HorizontalOptions = LayoutOptions.StartAndExpand;
                grid.Children.Add(rateName);

                var fromValue = new Label();
                Grid.SetRow(fromValue, 0);
                Grid.SetColumn(fromValue, 1);
                fromValue.SetBinding(Label.TextProperty, "FromPaystub.ValueToDisplay");
                fromValue.Style = (Style)ProvideValue(new StaticResourceExtension { Key = "Body_Regular" },
                    VisualElement.StyleProperty, nameScope, 485, 56, fromValue, grid);
                fromValue.HorizontalTextAlignment = TextAlignment.End;
                fromValue.HorizontalOptions = LayoutOptions.EndAndExpand;
                grid.Children.Add(fromValue);

                var svgCachedImage = new SvgCachedImage();
                Grid.SetRow(svgCachedImage, 0);
                Grid.SetColumn(svgCachedImage, 2);
                svgCachedImage.HorizontalOptions = LayoutOptions.EndAndExpand;
                // The 14-unit width request fits inside the fixed 16-unit column reserved for the
                // icon.
                svgCachedImage.WidthRequest = 14d;
                // The tint comes from a resource color and is applied through the toolkit's
                // IconTintColorEffect attached property, cast to Color here.
                svgCachedImage.SetValue(IconTintColorEffect.TintColorProperty,
                    (Color)ProvideValue(new StaticResourceExtension { Key = "Blue300" },
                        IconTintColorEffect.TintColorProperty, nameScope, 492, 71, svgCachedImage, grid));
                // The icon is hidden whenever ShowVarianceIcon is false, whatever the triggers
                // below set.
                svgCachedImage.SetBinding(VisualElement.IsVisibleProperty, "ShowVarianceIcon");

                // The two DataTriggers choose the arrow. When IsPositiveVariance matches "true",
                // the up-right arrow becomes the Source; when it matches "false", the down-right
                // arrow does. If neither matches, these triggers set no Source.
                var positiveTrigger = new DataTrigger(typeof(SvgCachedImage))
                {
                    Binding = new Binding("IsPositiveVariance"),
                    Value = "true"
                };
                var arrowUpSetter = new Setter { Property = CachedImage.SourceProperty };
                // The Setter's Value property is passed as the target property. The target chain
                // runs setter, trigger, image, grid, following how the setter is nested.
                arrowUpSetter.Value = ProvideValue(new ImageResourceExtension { Source = "arrow_up_right_regular.svg" },
                    typeof(Setter).GetRuntimeProperty("Value"), nameScope, 499, 69,
                    arrowUpSetter, positiveTrigger, svgCachedImage, grid);
                positiveTrigger.Setters.Add(arrowUpSetter);
                svgCachedImage.Triggers.Add(positiveTrigger);

                var negativeTrigger = new DataTrigger(typeof(SvgCachedImage))
                {
                    Binding = new Binding("IsPositiveVariance"),
                    Value = "false"
                };
                var arrowDownSetter = new Setter { Property = CachedImage.SourceProperty };
                arrowDownSetter.Value = ProvideValue(new ImageResourceExtension { Source = "arrow_down_right_regular.svg" },
                    typeof(Setter).GetRuntimeProperty("Value"), nameScope, 505, 69,
                    arrowDownSetter, negativeTrigger, svgCachedImage, grid);
                negativeTrigger.Setters.Add(arrowDownSetter);
                svgCachedImage.Triggers.Add(negativeTrigger);
                grid.Children.Add(svgCachedImage);

                var toValue = new Label();
                Grid.SetRow(toValue, 0);
                Grid.SetColumn(toValue, 3);
                toValue.SetBinding(Label.TextProperty, "ToPaystub.ValueToDisplay");
                toValue.Style = (Style)ProvideValue(new StaticResourceExtension { Key = "Body_Regular" },
                    VisualElement.StyleProperty, nameScope, 512, 56, toValue, grid);
                toValue.HorizontalTextAlignment = TextAlignment.End;
                toValue.HorizontalOptions = LayoutOptions.EndAndExpand;
                grid.Children.Add(toValue);

                var boxViewBackground = new BoxView();
                Grid.SetRow(boxViewBackground, 1);
                // The column defaults to 0, so spanning 4 covers columns 0 to 3 and leaves the
                // 12-unit last column uncovered.
                Grid.SetColumnSpan(boxViewBackground, 4);
                boxViewBackground.Style = (Style)ProvideValue(new StaticResourceExtension { Key = "Gray_Separator_Gray200" },
                    VisualElement.StyleProperty, nameScope, 517, 58, boxViewBackground, grid);
                grid.Children.Add(boxViewBackground);

                return grid;
            }

            private object ProvideValue(IMarkupExtension extension, object targetProperty, INameScope nameScope,
                int lineNumber, int linePosition, params object[] targets)
            {
                // Targets come first and parentValues after, so the chain runs from the object
                // being set outward. For example, four targets and two parent values give a
                // six-entry array: indexes 0–3 hold the targets and 4–5 hold the parent values.
                var values = new object[targets.Length + parentValues.Length];
                Array.Copy(targets, 0, values, 0, targets.Length);
                Array.Copy(parentValues, 0, values, targets.Length, parentValues.Length);

                // One provider answers both IProvideValueTarget and IReferenceProvider. It gives
                // the extension the target property, the object chain and the name scope.
                var valueTarget = new SimpleValueTargetProvider(values, targetProperty, nameScope);
                var serviceProvider = new XamlServiceProvider();
                serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
                serviceProvider.Add(typeof(IReferenceProvider), valueTarget);

                // The resolver maps each prefix to a XAML or CLR namespace, so prefixed type names
                // resolve against the assembly that holds ComparePayStubsView. A new resolver is
                // built on every call.
                var namespaces = new XmlNamespaceResolver();
                namespaces.Add("", "http://xamarin.com/schemas/2014/forms");
                namespaces.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                namespaces.Add("ext", "clr-namespace:DralaVan.Modules.Pay.Extensions");
                namespaces.Add("prism", "http://prismlibrary.com");
                namespaces.Add("ios", "clr-namespace:Xamarin.Forms.PlatformConfiguration.iOSSpecific;assembly=Xamarin.Forms.Core");
                namespaces.Add("sharedext", "clr-namespace:DralaVan.Shared.Extensions;assembly=DralaVan.Shared");
                namespaces.Add("ffsvg", "clr-namespace:FFImageLoading.Svg.Forms;assembly=FFImageLoading.Svg.Forms");
                namespaces.Add("controls", "clr-namespace:DralaVan.Shared.Controls;assembly=DralaVan.Shared");
                namespaces.Add("xct", "http://xamarin.com/schemas/2020/toolkit");
                namespaces.Add("viewmodels", "clr-namespace:DralaVan.Modules.Pay.ViewModels");
                serviceProvider.Add(typeof(IXamlTypeResolver),
                    new XamlTypeResolver(namespaces, typeof(ComparePayStubsView).GetTypeInfo().Assembly));
                // The caller's position values are passed through unchanged as line info for the
                // extension.
                serviceProvider.Add(typeof(IXmlLineInfoProvider),
                    new XmlLineInfoProvider(new XmlLineInfo(lineNumber, linePosition)));

                // The extension produces the value itself. Callers cast the result to Style or
                // Color, so a resource of another type throws InvalidCastException at that cast.
                return extension.ProvideValue(serviceProvider);
            }
        }
    }
}
