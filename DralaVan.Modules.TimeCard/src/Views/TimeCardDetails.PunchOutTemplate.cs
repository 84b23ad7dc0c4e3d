/*
 * Builds, in code, the row that shows a day's valid out-punch: a frame whose visibility follows
 * ValidOutPunch, holding a horizontal stack with a punch-out SVG icon, a translated "OUT" label
 * and the bound OutTime. Tapping the row runs EditOutPunchCommand from the BindingContext of the
 * element named vwTimeCardDailyDetails. Styles and colours come through FindStaticResource, which
 * checks the page's resources and then the application's.
 */
#pragma warning disable
namespace DralaVan.Modules.TimeCard.Views
{
    public partial class TimeCardDetails : global::Microsoft.Maui.Controls.ContentPage
    {
        /// <summary>
        /// The frame gets no BindingContext here, so the ValidOutPunch, OutTime and "." bindings
        /// resolve against whatever item context it inherits once it is placed in the page.
        /// </summary>
        private object CreateValidOutPunchView()
        {
            var valid_Out_Punch_Frame = new global::Microsoft.Maui.Controls.Frame();
            var stackLayout = new global::Microsoft.Maui.Controls.StackLayout();
            var tapGestureRecognizer = new global::Microsoft.Maui.Controls.TapGestureRecognizer();
            var ffsvg_SvgCachedImage = new global::FFImageLoading.Maui.SvgCachedImage();
            var outLabel = new global::Microsoft.Maui.Controls.Label();
            var outTimeLabel = new global::Microsoft.Maui.Controls.Label();

            valid_Out_Punch_Frame.Padding = new global::Microsoft.Maui.Thickness(1);
            valid_Out_Punch_Frame.CornerRadius = 0f;
            valid_Out_Punch_Frame.HasShadow = false;
            // When the item's ValidOutPunch is false, the frame and everything inside it are
            // hidden.
            valid_Out_Punch_Frame.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new global::Microsoft.Maui.Controls.Binding("ValidOutPunch"));

            stackLayout.Padding = new global::Microsoft.Maui.Thickness(5, 0, 5, 0);
            stackLayout.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, FindStaticResource("Gray100"));
            stackLayout.Orientation = global::Microsoft.Maui.Controls.StackOrientation.Horizontal;
            stackLayout.Spacing = 5;

            // Setting the source makes the command path resolve against the named element's
            // BindingContext instead of the row's item. FindByName runs once, while the view is
            // being built.
            tapGestureRecognizer.SetBinding(global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, new global::Microsoft.Maui.Controls.Binding("BindingContext.EditOutPunchCommand", source: FindByName("vwTimeCardDailyDetails")));
            // The "." path passes the row's whole binding context, so the command receives the
            // item whose out punch was tapped.
            tapGestureRecognizer.SetBinding(global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandParameterProperty, new global::Microsoft.Maui.Controls.Binding("."));
            tapGestureRecognizer.NumberOfTapsRequired = 1;
            // The recognizer sits on the stack, so a tap on the icon, on either label or on the
            // gaps between them triggers the edit.
            stackLayout.GestureRecognizers.Add(tapGestureRecognizer);

            ffsvg_SvgCachedImage.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new global::Microsoft.Maui.Thickness(5, 16, 5, 16));
            ffsvg_SvgCachedImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 10d);
            ffsvg_SvgCachedImage.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Start);
            ffsvg_SvgCachedImage.SetValue(global::FFImageLoading.Maui.CachedImage.SourceProperty, new global::FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("punch_out"));
            ffsvg_SvgCachedImage.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.CenterAndExpand);
            ffsvg_SvgCachedImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 10d);
            stackLayout.Children.Add(ffsvg_SvgCachedImage);

            outLabel.Margin = new global::Microsoft.Maui.Thickness(0, 2, 0, 0);
            // StartAndExpand lets this label take the spare width, which pushes the time label to
            // the right end of the row.
            outLabel.HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.StartAndExpand;
            outLabel.SetValue(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
            // ProvideValue gets a null service provider, and the "OUT" key is resolved once, when
            // the view is built.
            outLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::DralaVan.Modules.TimeCard.Extensions.TranslateResourceExtension { Text = "OUT" }).ProvideValue(null));
            outLabel.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.CenterAndExpand;
            stackLayout.Children.Add(outLabel);

            outTimeLabel.Margin = new global::Microsoft.Maui.Thickness(0, 2, 5, 0);
            outTimeLabel.HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.End;
            outTimeLabel.SetValue(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
            // No converter or format string is applied, so OutTime is shown in its plain string
            // form.
            outTimeLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, new global::Microsoft.Maui.Controls.Binding("OutTime"));
            outTimeLabel.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.CenterAndExpand;
            stackLayout.Children.Add(outTimeLabel);

            valid_Out_Punch_Frame.Content = stackLayout;
            return valid_Out_Punch_Frame;
        }

        private object FindStaticResource(string key)
        {
            object value;
            // The page's own resources are checked first, so a page key overrides an application
            // key with the same name.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            var application = global::Microsoft.Maui.Controls.Application.Current;
            if (application?.Resources != null && application.Resources.TryGetValue(key, out value))
                return value;
            // On a miss the callers pass this null straight into SetValue, so the style or
            // background is set to null and no exception is raised.
            return null;
        }
    }
}
