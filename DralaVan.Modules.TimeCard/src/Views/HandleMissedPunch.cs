/*
 * Builds the view for one out-punch entry: a shadowless frame whose visibility follows the entry's
 * ValidOutPunch flag. Inside it is a gray horizontal row with a punch_out icon, a translated OUT
 * caption and the entry's OutTime text. LoadDataTemplate builds and returns a new tree on each
 * call and expects a PunchTimes as binding context. Styles and colors are looked up through
 * FindStaticResource during construction, so a key it cannot reach makes building fail.
 */
namespace DralaVan.Modules.TimeCard.Views
{
    public partial class HandleMissedPunch : global::Microsoft.Maui.Controls.ContentPage
    {
        private sealed partial class OutPunchTemplateLoader
        {
            internal object LoadDataTemplate()
            {
#pragma warning disable IL2026 // Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code
#pragma warning disable IL3050 // Members annotated with 'RequiresDynamicCodeAttribute' require dynamic access otherwise can break functionality when AOT compiling.
                    // A padding of 1 on every side and zero corner radius leave a one-unit inset
                    // with square corners around the gray row.
                    var __rootTemplate = new global::Microsoft.Maui.Controls.Frame {
                        Padding = new global::Microsoft.Maui.Thickness(1),
                        CornerRadius = (float)(0),
                        HasShadow = false,
                    };
                    // When the context is null, the getter reports no value instead of a bool, and
                    // the setter does nothing. The single handler entry watches ValidOutPunch on
                    // the context, so the row shows or hides when that flag changes.
                    __rootTemplate.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty,
                        new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::DralaVan.Shared.Models.TimeSheet.PunchTimes, bool>(
                        static (global::DralaVan.Shared.Models.TimeSheet.PunchTimes t) => t != null ? (t.ValidOutPunch, true) : (default(bool), false),
                        static (global::DralaVan.Shared.Models.TimeSheet.PunchTimes t, bool value) => { if (t != null) t.ValidOutPunch = value; },
                        new global::System.Tuple<global::System.Func<global::DralaVan.Shared.Models.TimeSheet.PunchTimes, object>, string>[]{
                        new global::System.Tuple<global::System.Func<global::DralaVan.Shared.Models.TimeSheet.PunchTimes, object>, string>((global::DralaVan.Shared.Models.TimeSheet.PunchTimes t) => (object)t, "ValidOutPunch"),
                        }));
                     // This one converter instance turns the string punch_out into the icon's
                     // image source below.
                     var __typeConverter10_TypeConverter = new global::FFImageLoading.Maui.ImageSourceConverter();
                    // Held in a variable so its OutTime binding can be attached before it becomes
                    // the row's last child, where End alignment keeps it at the right.
                    var __outTimeLabel = new global::Microsoft.Maui.Controls.Label {
                        HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.End,
                        Style = (global::Microsoft.Maui.Controls.Style)FindStaticResource("Body_Regular"),
                        VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.CenterAndExpand,
                    };
                    // Uses the same null handling as the visibility binding, and OutTime changes
                    // on the context refresh the text.
                    __outTimeLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty,
                        new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::DralaVan.Shared.Models.TimeSheet.PunchTimes, string>(
                        static (global::DralaVan.Shared.Models.TimeSheet.PunchTimes t) => t != null ? (t.OutTime, true) : (default(string), false),
                        static (global::DralaVan.Shared.Models.TimeSheet.PunchTimes t, string value) => { if (t != null) t.OutTime = value; },
                        new global::System.Tuple<global::System.Func<global::DralaVan.Shared.Models.TimeSheet.PunchTimes, object>, string>[]{
                        new global::System.Tuple<global::System.Func<global::DralaVan.Shared.Models.TimeSheet.PunchTimes, object>, string>((global::DralaVan.Shared.Models.TimeSheet.PunchTimes t) => (object)t, "OutTime"),
                        }));
                    // Children appear in this order: icon, caption, time. The row has 16 units of
                    // horizontal padding and 5 units of spacing between children.
                    var __rootTemplateStackLayout1 = new global::Microsoft.Maui.Controls.StackLayout {
                        Padding = new global::Microsoft.Maui.Thickness(16, 0),
                        BackgroundColor = (global::Microsoft.Maui.Graphics.Color)FindStaticResource("Gray100"),
                        Orientation = global::Microsoft.Maui.Controls.StackOrientation.Horizontal,
                        Spacing = global::System.Convert.ToDouble((object)(5)),
                        Children = {
                            new global::FFImageLoading.Maui.SvgCachedImage {
                                // The 16-unit top and bottom margins set the row's height around
                                // the 10 by 10 icon.
                                Margin = new global::Microsoft.Maui.Thickness(0, 16, 5, 16),
                                HeightRequest = global::System.Convert.ToDouble((object)(10)),
                                HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start,
                                Source = (global::Microsoft.Maui.Controls.ImageSource)__typeConverter10_TypeConverter.ConvertFromInvariantString("punch_out"),
                                VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.CenterAndExpand,
                                WidthRequest = global::System.Convert.ToDouble((object)(10)),
                            },
                            new global::Microsoft.Maui.Controls.Label {
                                // StartAndExpand gives the caption the spare width, which pushes
                                // the time label to the right edge. The caption text comes from
                                // TranslateResourceExtension with OUT and is resolved once, at
                                // build time.
                                HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.StartAndExpand,
                                Style = (global::Microsoft.Maui.Controls.Style)FindStaticResource("Body_Regular"),
                                Text = (string)((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::DralaVan.Modules.TimeCard.Extensions.TranslateResourceExtension { Text = "OUT" }).ProvideValue(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider()),
                                VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.CenterAndExpand,
                            },
                            __outTimeLabel,
                        },
                    };
                    // The row becomes the frame's content only after all three children exist.
                    __rootTemplate.SetValue(global::Microsoft.Maui.Controls.ContentView.ContentProperty, __rootTemplateStackLayout1);

                    return __rootTemplate;
#pragma warning restore IL2026, IL3050
            }

            /// <summary>
            /// Checks each entry of parentValues in order, skips any that is not a resource
            /// provider or has no resources created, and returns the first match. Otherwise it
            /// falls back to the current application's resources. For example, if only the
            /// application holds Gray100, that value is returned. If neither holds the key, or
            /// there is no current application, a XamlParseException naming the key is thrown.
            /// </summary>
            private object FindStaticResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is global::Microsoft.Maui.Controls.IResourcesProvider provider
                        && provider.IsResourcesCreated
                        && provider.Resources.TryGetValue(key, out var value))
                        return value;
                }

                var application = global::Microsoft.Maui.Controls.Application.Current;
                if (application != null && application.Resources.TryGetValue(key, out var applicationValue))
                    return applicationValue;

                throw new global::Microsoft.Maui.Controls.Xaml.XamlParseException($"StaticResource not found for key {key}");
            }
        }
    }
}
