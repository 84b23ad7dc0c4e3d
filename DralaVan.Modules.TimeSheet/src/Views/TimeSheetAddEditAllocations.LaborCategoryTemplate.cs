/*
 * Builds the visual tree for one labor category row in code: a header with a red asterisk and the
 * category name, then a bordered, tappable box showing the chosen labor code and a dropdown
 * chevron. The owning code sets pageScope and then calls LoadDataTemplate once per row. Every
 * binding resolves against the row's own binding context except the tap command. That command is
 * found through the page's name scope, so a tap on any row runs one shared command and hands it
 * that row's item.
 */
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace DralaVan.Modules.TimeSheet.Views;

/// <summary>
/// TimeSheetAddEditAllocations.
/// </summary>
public partial class TimeSheetAddEditAllocations : ContentPage
{
    private sealed partial class LaborCategoryRowTemplate
    {
        /// <summary>
        /// Page-level name scope used to find the element that carries the lookup command; it must
        /// be assigned before LoadDataTemplate runs, because a null value here would throw on
        /// FindByName.
        /// </summary>
        internal INameScope pageScope;

        internal object LoadDataTemplate()
        {
            var laborCodesLayout = new StackLayout
            {
                Padding = new Thickness(0d),
                AutomationId = "slLaborCodes",
                StyleId = "slLaborCodes",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Each call gets a fresh scope, so every row can register the same names without
            // clashing with other rows or with the page.
            var nameScope = new NameScope();
            NameScope.SetNameScope(laborCodesLayout, nameScope);
            ((INameScope)nameScope).RegisterName("slLaborCodes", laborCodesLayout);
            laborCodesLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");

            var headerLayout = new StackLayout
            {
                Padding = new Thickness(0d),
                Orientation = StackOrientation.Horizontal
            };

            var requiredLabel = new Label
            {
                AutomationId = "astrPerson",
                Text = "*"
            };
            // Style and colour are dynamic resources, so they are looked up by key in the resource
            // dictionaries rather than fixed here.
            requiredLabel.SetDynamicResource(VisualElement.StyleProperty, "H3");
            requiredLabel.SetDynamicResource(Label.TextColorProperty, "error-default");
            headerLayout.Children.Add(requiredLabel);

            var categoryLabel = new Label
            {
                StyleId = "LaborCodesLabel"
            };
            ((INameScope)nameScope).RegisterName("LaborCodesLabel", categoryLabel);
            // The automation id follows the bound category name, so a name of "Travel" gives
            // "PropertyName Travel".
            categoryLabel.SetBinding(Element.AutomationIdProperty, "Category.Name", stringFormat: "PropertyName {0}");
            categoryLabel.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
            categoryLabel.SetBinding(Label.TextProperty, "Category.Name");
            headerLayout.Children.Add(categoryLabel);

            laborCodesLayout.Children.Add(headerLayout);

            var codeFrame = new Frame
            {
                Margin = new Thickness(0d, 0d, 0d, 5d),
                Padding = new Thickness(1d),
                HasShadow = false,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            codeFrame.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");
            codeFrame.SetDynamicResource(Microsoft.Maui.Controls.Frame.BorderColorProperty, "Gray500");

            var codeLayout = new StackLayout
            {
                Padding = new Thickness(12d),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            // Gives each code box a distinct automation id from the selected labor code name, such
            // as "StackLayout " followed by that name.
            codeLayout.SetBinding(Element.AutomationIdProperty, "SelectedCategory.LaborCodeName", stringFormat: "StackLayout {0}");

            var openLookupTap = new TapGestureRecognizer();
            // The command path starts at the BindingContext of the element named
            // vwTimeSheetAddAllocation rather than at the row, so all rows reach that element's
            // command.
            openLookupTap.SetBinding(
                TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.OpenItemLookupViewCommand", source: pageScope.FindByName("vwTimeSheetAddAllocation")));
            // The "." path passes the row's whole binding context item as the parameter, which
            // tells the command which category was tapped.
            openLookupTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            codeLayout.GestureRecognizers.Add(openLookupTap);

            var codeLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            codeLabel.SetBinding(Element.AutomationIdProperty, "SelectedCategory.LaborCodeName", stringFormat: "PropertyName {0}");
            codeLabel.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
            codeLabel.SetBinding(Label.TextProperty, "SelectedCategory.LaborCodeName");
            codeLayout.Children.Add(codeLabel);

            var chevronImage = new SvgCachedImage
            {
                AutomationId = "imgChevronTasks",
                StyleId = "imgChevronTasks",
                HeightRequest = 15d,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 10d
            };
            ((INameScope)nameScope).RegisterName("imgChevronTasks", chevronImage);
            // The string is turned into an image source by the FFImageLoading converter, in the
            // same way a markup attribute value would be.
            chevronImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("dropdown_arrow_gray"));
            codeLayout.Children.Add(chevronImage);

            codeFrame.Content = codeLayout;
            laborCodesLayout.Children.Add(codeFrame);
            // The outer stack is the row's root view, holding the header first and the framed code
            // selector below it.
            return laborCodesLayout;
        }
    }
}
