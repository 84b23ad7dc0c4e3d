/*
 * Builds in code the view for one row of a time card approval list. The row holds two pay-period
 * status strips, a bound name and info line, a chevron and a separator. Every value comes from
 * bindings against the row's BindingContext, so one construction routine serves any item.
 * LoadTimeCardApprovalItemTemplate assembles the tree and calls CreatePayPeriodStatus for each
 * strip. That method builds its icons and labels through CreateStatusIcon and CreateStatusLabel,
 * binding each pair's visibility to the same flag.
 */
using DralaVan.Modules.TimeCard.Extensions;
using TranslateResourceExtension = DralaVan.Modules.TimeCard.Extensions.TranslateResourceExtension;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Extensions;
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using System.Collections.Generic;

namespace DralaVan.Modules.TimeCard.Views
{
    public partial class ManageTimeCards : ContentView
    {
        /// <summary>
        /// Builds a new tree on each call, so rows share no controls, and returns the root as
        /// object. The "H4", "Body_Regular" and "Gray_Separator" styles must exist in
        /// Application.Current.Resources before this runs.
        /// </summary>
        internal static object LoadTimeCardApprovalItemTemplate()
        {
            var root = new StackLayout
            {
                AutomationId = "slTimeCardApprovalListItem",
                Spacing = 0
            };

            // The only state declared is Selected, whose setter paints the root background white.
            var stateList = new List<VisualState>()
            {
                new VisualState()
                {
                    Name = "Selected",
                    Setters = {new Setter() {Property = BackgroundColorProperty, Value = Colors.White} }
                }
            };

            // The group is named "CommonStates" so that the framework's Selected transition finds
            // this state on the root.
            VisualStateManager.SetVisualStateGroups(root, new VisualStateGroupList() { new VisualStateGroup() { States = { stateList[0] }, Name = "CommonStates" } });

            // Padding is 24 left, 12 top, 16 right and 12 bottom. Details expand to take the spare
            // width while the chevron stays at the end.
            var row = new StackLayout
            {
                Padding = new Thickness(24, 12, 16, 12),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 20,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var details = new StackLayout
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            // The previous pay period strip sits above the current one. Each strip binds to the
            // sub-object whose property name is passed in.
            details.Children.Add(CreatePayPeriodStatus("PreviousPayPeriod"));
            details.Children.Add(CreatePayPeriodStatus("CurrentPayPeriod"));

            var nameLabel = new Label
            {
                StyleId = "lblNameFormatted",
                Margin = new Thickness(0, 0, 0, 5),
                IsVisible = true,
                Style = (Style)Application.Current.Resources["H4"]
            };
            // The bound name fills {0}, so a NameFormatted of "X" gives the AutomationId
            // "lblNameFormatted_X".
            nameLabel.SetBinding(Element.AutomationIdProperty, new Binding("NameFormatted", stringFormat: "lblNameFormatted_{0}"));
            nameLabel.SetBinding(Label.TextProperty, new Binding("NameFormatted"));
            details.Children.Add(nameLabel);

            var clientLabel = new Label
            {
                StyleId = "lblClientFormated",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)Application.Current.Resources["Body_Regular"],
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            clientLabel.SetBinding(Label.TextProperty, new Binding("FormatedEEInfo"));
            details.Children.Add(clientLabel);

            row.Children.Add(details);

            var chevron = new SvgCachedImage
            {
                StyleId = "imgChevronTasks",
                Margin = new Thickness(0, 0, 0, 3),
                AutomationId = "imgChevronTasks",
                HeightRequest = 16,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 9,
            };
            // The chevron's source goes through the FFImageLoading string converter, unlike the
            // status icons, which use ImageResourceExtension.
            chevron.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
            row.Children.Add(chevron);

            root.Children.Add(row);
            // A styled BoxView under the row serves as the separator between list items.
            root.Children.Add(new BoxView
            {
                Style = (Style)Application.Current.Resources["Gray_Separator"]
            });

            return root;
        }

        /// <summary>
        /// payPeriod is a binding-path prefix, so "CurrentPayPeriod" yields paths such as
        /// "CurrentPayPeriod.CriticalExceptionsVisible". The icon and label pairs come in this
        /// order: critical exceptions, non-critical exceptions, missed punches, needs approval.
        /// Within each pair the icon and label bind to one Visible path, so they show and hide
        /// together.
        /// </summary>
        private static StackLayout CreatePayPeriodStatus(string payPeriod)
        {
            var status = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 5
            };

            var criticalIcon = CreateStatusIcon("error_warning_line.svg", payPeriod + ".CriticalExceptionsVisible");
            // Only the critical icon is given Start alignment; the others keep the default.
            criticalIcon.HorizontalOptions = LayoutOptions.Start;
            status.Children.Add(criticalIcon);

            var criticalLabel = CreateStatusLabel("blCriticalExceptionsDisplay_{0}", payPeriod + ".CriticalExceptionsDisplay", payPeriod + ".CriticalExceptionsVisible");
            // The label's text is bound to the same Display path that also feeds its AutomationId.
            criticalLabel.SetBinding(Label.TextProperty, new Binding(payPeriod + ".CriticalExceptionsDisplay"));
            status.Children.Add(criticalLabel);

            status.Children.Add(CreateStatusIcon("alert_line.svg", payPeriod + ".NonCriticalExceptionsVisible"));

            var nonCriticalLabel = CreateStatusLabel("lblNonCriticalExceptionsDisplay_{0}", payPeriod + ".NonCriticalExceptionsDisplay", payPeriod + ".NonCriticalExceptionsVisible");
            nonCriticalLabel.SetBinding(Label.TextProperty, new Binding(payPeriod + ".NonCriticalExceptionsDisplay"));
            status.Children.Add(nonCriticalLabel);

            status.Children.Add(CreateStatusIcon("time_line.svg", payPeriod + ".MissedPunchRequestsVisible"));

            var missedPunchLabel = CreateStatusLabel("MissedPunchRequestsDisplay_{0}", payPeriod + ".MissedPunchRequestsDisplay", payPeriod + ".MissedPunchRequestsVisible");
            missedPunchLabel.SetBinding(Label.TextProperty, new Binding(payPeriod + ".MissedPunchRequestsDisplay"));
            status.Children.Add(missedPunchLabel);

            status.Children.Add(CreateStatusIcon("spam_3_line.svg", payPeriod + ".NeedsApprovalVisible"));

            // This label takes its AutomationId from NameFormatted rather than from a pay-period
            // path.
            var needsApprovalLabel = CreateStatusLabel("lblNeedsApproval_{0}", "NameFormatted", payPeriod + ".NeedsApprovalVisible");
            // The text is a translated resource resolved once with a null service provider. It is
            // set as a fixed value, not bound, so it does not change with the item.
            needsApprovalLabel.SetValue(Label.TextProperty, ((IMarkupExtension)new TranslateResourceExtension { Text = "NeedsApproval" }).ProvideValue(null));
            status.Children.Add(needsApprovalLabel);

            return status;
        }

        /// <summary>
        /// Makes a 16 by 16 icon whose visibility follows visiblePath and whose source is set once
        /// from a resource.
        /// </summary>
        private static SvgCachedImage CreateStatusIcon(string source, string visiblePath)
        {
            var icon = new SvgCachedImage
            {
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 16,
                HeightRequest = 16,
                Margin = new Thickness(0, 0, 0, 3)
            };
            icon.SetBinding(VisualElement.IsVisibleProperty, new Binding(visiblePath));
            icon.SetValue(CachedImage.SourceProperty, ((IMarkupExtension)new ImageResourceExtension { Source = source }).ProvideValue(null));
            return icon;
        }

        /// <summary>
        /// Builds a centered Body_Regular label. The caller must still set its text, by binding or
        /// by value.
        /// </summary>
        private static Label CreateStatusLabel(string automationIdFormat, string automationIdPath, string visiblePath)
        {
            var label = new Label
            {
                Margin = new Thickness(0, 0, 0, 3),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = Microsoft.Maui.TextAlignment.Center,
                Style = (Style)Application.Current.Resources["Body_Regular"]
            };
            // stringFormat puts the bound value into {0}. For example,
            // "blCriticalExceptionsDisplay_{0}" with a display of "3" gives
            // "blCriticalExceptionsDisplay_3".
            label.SetBinding(Element.AutomationIdProperty, new Binding(automationIdPath, stringFormat: automationIdFormat));
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding(visiblePath));
            return label;
        }
    }
}
