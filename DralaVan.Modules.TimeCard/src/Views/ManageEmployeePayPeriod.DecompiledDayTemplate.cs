/*
 * Builds the view for one day row of a pay-period list and resolves the styles, images and named
 * elements that view needs. LoadDataTemplate creates a new row tree on each call and binds it to
 * the row's data item. Tapping the row runs DaySelectionCommand, read from the binding context of
 * the element named vwPayPeriodTimeCard, and passes the item as the parameter. Triggers on the
 * item's flags change the today marker, the exception icon and the hours style.
 * FindTemplateResource and FindTemplateReference run while the tree is built, so any key or name
 * they cannot find throws KeyNotFoundException.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.TimeCard.Views;

public partial class ManageEmployeePayPeriod : ContentPage
{
    private sealed partial class DayTemplateLoader
    {
        /// <summary>
        /// Each call returns a fresh tree. The row is a horizontal strip: a 2-unit marker bar, then
        /// a column holding a separator and the content. The content has the date and day with an
        /// optional exception icon, the hours text and a chevron. The command binding uses an
        /// explicit source and the path BindingContext.DaySelectionCommand, so the command comes
        /// from the named element's context and not from the row item. The parameter binding "."
        /// passes the row item itself.
        /// </summary>
        internal object LoadDataTemplate() => new StackLayout
        {
            Padding = new Thickness(0d),
            BackgroundColor = (Color)FindTemplateResource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = 0d,
            VerticalOptions = LayoutOptions.FillAndExpand,
            GestureRecognizers = {
                BindTemplateValue(
                    BindTemplateValue(
                        new TapGestureRecognizer(),
                        TapGestureRecognizer.CommandProperty,
                        new Binding("BindingContext.DaySelectionCommand", source: FindTemplateReference("vwPayPeriodTimeCard"))),
                    TapGestureRecognizer.CommandParameterProperty,
                    new Binding("."))
            },
            Children = {
                new BoxView
                {
                    // The bar is transparent by default. It only shows colour while the IsToday
                    // trigger below is active.
                    BackgroundColor = Colors.Transparent,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    WidthRequest = 2d,
                    Triggers = {
                        new DataTrigger(typeof(BoxView))
                        {
                            // When IsToday matches the trigger value, the setter applies Blue400
                            // to the bar. When the condition stops matching, the bar reverts to
                            // its transparent background.
                            Binding = new Binding("IsToday"),
                            Value = "true",
                            Setters = {
                                new Setter
                                {
                                    // The colour comes from a resource lookup made when the row is
                                    // built, so Blue400 must already be resolvable at that point.
                                    Property = VisualElement.BackgroundColorProperty,
                                    Value = FindTemplateResource("Blue400")
                                }
                            }
                        }
                    }
                },
                new StackLayout
                {
                    Padding = new Thickness(0d),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0d,
                    Children = {
                        new BoxView
                        {
                            // The separator has no properties of its own, so its size and colour
                            // come entirely from the Gray_Separator style.
                            Style = (Style)FindTemplateResource("Gray_Separator")
                        },
                        new StackLayout
                        {
                            Padding = new Thickness(15d, 14d, 0d, 14d),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Orientation = StackOrientation.Horizontal,
                            Spacing = 0d,
                            Children = {
                                new StackLayout
                                {
                                    // The left column stacks the bound date text above a row
                                    // holding the exception icon and the day-of-week label.
                                    Padding = new Thickness(0d),
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    Orientation = StackOrientation.Vertical,
                                    Spacing = 0d,
                                    Children = {
                                        BindTemplateValue(new Label
                                        {
                                            AutomationId = "Date",
                                            HorizontalOptions = LayoutOptions.Start,
                                            HorizontalTextAlignment = TextAlignment.Start,
                                            Style = (Style)FindTemplateResource("Body_Regular"),
                                            VerticalOptions = LayoutOptions.CenterAndExpand
                                        }, Label.TextProperty, new Binding("DateFormatted")),
                                        new StackLayout
                                        {
                                            Padding = new Thickness(0d),
                                            HorizontalOptions = LayoutOptions.FillAndExpand,
                                            Orientation = StackOrientation.Horizontal,
                                            Spacing = 8d,
                                            Children = {
                                                BindTemplateValue(new StackLayout
                                                {
                                                    Padding = new Thickness(0d),
                                                    HorizontalOptions = LayoutOptions.Start,
                                                    Orientation = StackOrientation.Horizontal,
                                                    Spacing = 0d,
                                                    Children = {
                                                        new FFImageLoading.Maui.SvgCachedImage
                                                        {
                                                            // The icon has no Source of its own. It shows an
                                                            // image only when one of the two triggers below is
                                                            // active. HasException on the wrapping layout
                                                            // decides whether the 15 by 15 area is visible at
                                                            // all.
                                                            Margin = new Thickness(0d),
                                                            HeightRequest = 15d,
                                                            HorizontalOptions = LayoutOptions.Start,
                                                            VerticalOptions = LayoutOptions.CenterAndExpand,
                                                            WidthRequest = 15d,
                                                            Triggers = {
                                                                new DataTrigger(typeof(FFImageLoading.Maui.SvgCachedImage))
                                                                {
                                                                    // When HasCriticalException is active, the trigger
                                                                    // sets the red exclamation image. It sets the
                                                                    // CachedImage SourceProperty, which the SVG image
                                                                    // type inherits.
                                                                    Binding = new Binding("HasCriticalException"),
                                                                    Value = "true",
                                                                    Setters = {
                                                                        new Setter
                                                                        {
                                                                            Property = FFImageLoading.Maui.CachedImage.SourceProperty,
                                                                            Value = TemplateSvgSource("exclamation_red")
                                                                        }
                                                                    }
                                                                },
                                                                new DataTrigger(typeof(FFImageLoading.Maui.SvgCachedImage))
                                                                {
                                                                    Binding = new Binding("HasOnlyNonCriticalException"),
                                                                    Value = "true",
                                                                    Setters = {
                                                                        new Setter
                                                                        {
                                                                            // When HasOnlyNonCriticalException is active, the
                                                                            // trigger sets the yellow warning image instead. If
                                                                            // HasException is true but neither flag matches, the
                                                                            // icon stays visible with no image.
                                                                            Property = FFImageLoading.Maui.CachedImage.SourceProperty,
                                                                            Value = TemplateSvgSource("warning_yellow")
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }, VisualElement.IsVisibleProperty, new Binding("HasException")),
                                                BindTemplateValue(new Label
                                                {
                                                    Margin = new Thickness(0d, 5d, 0d, 5d),
                                                    AutomationId = "Day",
                                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                                    HorizontalTextAlignment = TextAlignment.Start,
                                                    Style = (Style)FindTemplateResource("H4")
                                                }, Label.TextProperty, new Binding("DayOfWeekFormatted"))
                                            }
                                        }
                                    }
                                },
                                new StackLayout
                                {
                                    Padding = new Thickness(0d, 0d, 10d, 0d),
                                    HorizontalOptions = LayoutOptions.End,
                                    Orientation = StackOrientation.Vertical,
                                    Spacing = 0d,
                                    Children = {
                                        BindTemplateValue(
                                            BindTemplateValue(new Label
                                            {
                                                HorizontalOptions = LayoutOptions.End,
                                                HorizontalTextAlignment = TextAlignment.End,
                                                Style = (Style)FindTemplateResource("Body_Regular_Gray300"),
                                                VerticalOptions = LayoutOptions.End
                                            }, VisualElement.IsVisibleProperty, new Binding("HoursSubText", converter: (IValueConverter)FindTemplateResource("InverseIsNullOrEmptyToBoolConverter"))),
                                            Label.TextProperty,
                                            new Binding("HoursSubText")),
                                        BindTemplateValue(new Label
                                        {
                                            AutomationId = "Hours",
                                            HorizontalOptions = LayoutOptions.End,
                                            HorizontalTextAlignment = TextAlignment.End,
                                            Style = (Style)FindTemplateResource("H4"),
                                            VerticalOptions = LayoutOptions.CenterAndExpand,
                                            Triggers = {
                                                new DataTrigger(typeof(Label))
                                                {
                                                    // For a future day, the hours label takes
                                                    // Body_Regular_Gray300 instead of H4. This matches
                                                    // the muted style of the subtext label above it.
                                                    Binding = new Binding("IsFutureDay"),
                                                    Value = "true",
                                                    Setters = {
                                                        new Setter
                                                        {
                                                            // The setter swaps the whole Style property, not
                                                            // single values. Any property that H4 sets but the
                                                            // gray style does not fall back to its default.
                                                            Property = VisualElement.StyleProperty,
                                                            Value = FindTemplateResource("Body_Regular_Gray300")
                                                        }
                                                    }
                                                }
                                            }
                                        }, Label.TextProperty, new Binding("DisplayHoursFormatted"))
                                    }
                                },
                                new FFImageLoading.Maui.SvgCachedImage
                                {
                                    Margin = new Thickness(0d, 0d, 15d, 0d),
                                    HeightRequest = 15d,
                                    HorizontalOptions = LayoutOptions.End,
                                    Source = (ImageSource)TemplateSvgSource("chevron_right"),
                                    VerticalOptions = LayoutOptions.Center,
                                    WidthRequest = 10d
                                }
                            }
                        }
                    }
                }
            }
        };

        /// <summary>
        /// Sets a binding and hands back the same object, so bindings can be set inline inside
        /// object and collection initializers. The generic T keeps the concrete type, so a bound
        /// Label still fits where a Label or View is expected. Nesting two calls applies two
        /// bindings to one element, as with the subtext label's IsVisible and Text.
        /// </summary>
        private static T BindTemplateValue<T>(T target, BindableProperty property, BindingBase binding) where T : BindableObject
        {
            // A later binding on the same property replaces an earlier one, so each nested call
            // should target a different property.
            target.SetBinding(property, binding);
            // Returning the target is what makes the nested calls inside the initializers work.
            return target;
        }

        /// <summary>
        /// Turns an image name into an image source with FFImageLoading's converter. The result is
        /// typed as object so it can go straight into Setter.Value, and the chevron casts it to
        /// ImageSource.
        /// </summary>
        private static object TemplateSvgSource(string name) =>
            new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString(name);

        /// <summary>
        /// Resolves a resource by key. The search runs through parentValues in order, then the
        /// application resources, and the first match wins. A key defined on a parent therefore
        /// shadows the same key at application level. For example, "White" found only in
        /// application resources is returned from the second step.
        /// </summary>
        private object FindTemplateResource(string key)
        {
            // parentValues is searched from its first entry onward, so its order decides which of
            // several definitions of the same key is used.
            foreach (var parent in parentValues)
            {
                // Entries that are not VisualElements are skipped, because only a VisualElement is
                // asked for its Resources here.
                if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
                    return value;
            }

            // If Application.Current is null, this step is skipped and the lookup goes straight to
            // the exception.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;

            // Because of this throw, a missing key stops the whole row from being built. The call
            // sites also cast the result to Color or Style, so the value must have the type each
            // caller expects.
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }

        /// <summary>
        /// Finds an element by name across several name scopes and returns the first match. The
        /// command binding uses the result as its source.
        /// </summary>
        private object FindTemplateReference(string name)
        {
            // Scopes are tried in this fixed order, so if two scopes register the same name, the
            // earlier one in the array wins.
            foreach (INameScope scope in new INameScope[] { _scope210, _scope201, _scope140, _scope121, _scope91, _scope83, _scope60, _scope0 })
            {
                // A null scope makes the conditional access yield null, so null scopes are passed
                // over instead of throwing.
                var element = scope?.FindByName(name);
                // The first scope that returns an element ends the search.
                if (element != null)
                    return element;
            }

            // This throw is reached only when every scope is null or none holds the name.
            throw new KeyNotFoundException($"Can not find the object referenced by {name}");
        }
    }
}
