/*
 * Builds, in code, the visual tree for one labor-code entry of a list on the detailed punch page.
 * The top part is a red asterisk and the bound category name; below it is a framed, tappable row
 * that shows the selected labor code and a dropdown chevron. Tapping the row runs
 * OpenItemLookupViewCommand from the page's binding context and passes the row's own data. Styles
 * and colors come from FindResource, which checks parent resource dictionaries before the
 * application's. The page element is located by name through FindReference.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace DralaVan.Modules.TimeCard.Views {
    /// <summary>
    /// Class <c>DetailedPunch</c> models the XAML page Views\DetailedPunch.xaml.
    /// </summary>
    public partial class DetailedPunch : ContentPage {
        private sealed partial class LaborCodesTemplate {
            /// <summary>
            /// Each call creates a fresh set of controls, so every templated item gets its own
            /// instances; the returned object is the outer StackLayout.
            /// </summary>
            internal object LoadDataTemplate() {
                var slLaborCodes = new StackLayout();
                var stpBorder = new StackLayout();
                var lblRequired = new Label();
                var LaborCodesLabel = new Label();
                var frmDetailedPunch = new Frame();
                var stpDetailedPunch = new StackLayout();
                var gestimgChevronTasks = new TapGestureRecognizer();
                var lblGestimgChevronTasks = new Label();
                var imgChevronTasks = new FFImageLoading.Maui.SvgCachedImage();

                // The name scope is new and attached to this item's root, so names such as
                // LaborCodesLabel resolve within this item's tree and are not shared with other
                // items.
                var nameScope = new NameScope();
                NameScope.SetNameScope(slLaborCodes, nameScope);
                RegisterName(nameScope, "slLaborCodes", slLaborCodes);
                RegisterName(nameScope, "LaborCodesLabel", LaborCodesLabel);
                RegisterName(nameScope, "imgChevronTasks", imgChevronTasks);

                slLaborCodes.Padding = new Thickness(0, 10, 0, 0);
                slLaborCodes.AutomationId = "slLaborCodes";
                // FindResource throws KeyNotFoundException when a key is in neither a parent nor
                // the application resources, so a missing key makes the whole template load fail.
                slLaborCodes.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
                slLaborCodes.HorizontalOptions = LayoutOptions.FillAndExpand;
                slLaborCodes.VerticalOptions = LayoutOptions.FillAndExpand;

                stpBorder.Padding = new Thickness(0);
                stpBorder.Orientation = StackOrientation.Vertical;

                // This automation id is a fixed string, so every row built from the template
                // carries the same one.
                lblRequired.AutomationId = "astrPerson";
                lblRequired.SetValue(VisualElement.StyleProperty, FindResource("H3"));
                lblRequired.Text = "*";
                lblRequired.SetValue(Label.TextColorProperty, FindResource("error-default"));
                stpBorder.Children.Add(lblRequired);

                // The automation id is formatted from the bound name; for example, Category.Name
                // "Overtime" gives "PropertyName Overtime".
                LaborCodesLabel.SetBinding(Element.AutomationIdProperty, new Binding("Category.Name", stringFormat: "PropertyName {0}"));
                LaborCodesLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
                LaborCodesLabel.SetBinding(Label.TextProperty, new Binding("Category.Name"));
                stpBorder.Children.Add(LaborCodesLabel);
                slLaborCodes.Children.Add(stpBorder);

                frmDetailedPunch.Margin = new Thickness(0, 0, 0, 5);
                frmDetailedPunch.Padding = new Thickness(1);
                frmDetailedPunch.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
                frmDetailedPunch.SetValue(Frame.BorderColorProperty, FindResource("Gray500"));
                frmDetailedPunch.HasShadow = false;
                frmDetailedPunch.HorizontalOptions = LayoutOptions.FillAndExpand;

                stpDetailedPunch.Padding = new Thickness(12);
                // With SelectedCategory.LaborCodeName "A1", the id becomes "StackLayout A1".
                stpDetailedPunch.SetBinding(Element.AutomationIdProperty, new Binding("SelectedCategory.LaborCodeName", stringFormat: "StackLayout {0}"));
                stpDetailedPunch.HorizontalOptions = LayoutOptions.FillAndExpand;
                stpDetailedPunch.Orientation = StackOrientation.Vertical;

                // The item's own binding context is the row data, so the command is read from the
                // binding context of the element named "vwDetailedPunch". That element is resolved
                // once, here, and loading throws if no scope holds that name.
                gestimgChevronTasks.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenItemLookupViewCommand", source: FindReference("vwDetailedPunch")));
                // The binding path "." passes the item's whole binding context as the parameter,
                // so the command receives the row that was tapped.
                gestimgChevronTasks.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                // The recognizer sits on the inner stack, so a tap on either the label or the
                // chevron triggers it.
                stpDetailedPunch.GestureRecognizers.Add(gestimgChevronTasks);

                lblGestimgChevronTasks.SetBinding(Element.AutomationIdProperty, new Binding("SelectedCategory.LaborCodeName", stringFormat: "PropertyName {0}"));
                lblGestimgChevronTasks.HorizontalOptions = LayoutOptions.StartAndExpand;
                lblGestimgChevronTasks.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
                lblGestimgChevronTasks.SetBinding(Label.TextProperty, new Binding("SelectedCategory.LaborCodeName"));
                lblGestimgChevronTasks.VerticalOptions = LayoutOptions.CenterAndExpand;
                stpDetailedPunch.Children.Add(lblGestimgChevronTasks);

                imgChevronTasks.AutomationId = "imgChevronTasks";
                imgChevronTasks.HeightRequest = 15d;
                imgChevronTasks.HorizontalOptions = LayoutOptions.End;
                imgChevronTasks.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("dropdown_arrow_gray"));
                imgChevronTasks.VerticalOptions = LayoutOptions.CenterAndExpand;
                imgChevronTasks.WidthRequest = 10d;
                stpDetailedPunch.Children.Add(imgChevronTasks);

                frmDetailedPunch.Content = stpDetailedPunch;
                slLaborCodes.Children.Add(frmDetailedPunch);
                return slLaborCodes;
            }

            /// <summary>
            /// The element is registered in the scope, and its StyleId is set to the name only when
            /// it is null, so a StyleId set earlier is kept.
            /// </summary>
            private static void RegisterName(NameScope nameScope, string name, Element element) {
                ((INameScope)nameScope).RegisterName(name, element);
                if (element.StyleId is null) {
                    element.StyleId = name;
                }
            }

            /// <summary>
            /// Walks parentValues in order and returns the first match. Providers whose resource
            /// dictionary was never created are skipped, so the lookup does not create an empty
            /// dictionary.
            /// </summary>
            private object FindResource(string key) {
                foreach (var parent in parentValues) {
                    if (parent is IResourcesProvider provider && provider.IsResourcesCreated && provider.Resources.TryGetValue(key, out var value)) {
                        return value;
                    }
                }
                // The application-level resources are the last place checked before giving up.
                if (Application.Current is not null && Application.Current.Resources.TryGetValue(key, out var applicationValue)) {
                    return applicationValue;
                }
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            /// <summary>
            /// The scopes are searched in this fixed order and null scopes are skipped, so a name
            /// found in an earlier scope hides the same name in a later one.
            /// </summary>
            private object FindReference(string name) {
                var scopes = new INameScope[] { _scope395, _scope385, _scope49, _scope19, _scope13, _scope8, _scope7, _scope0 };
                foreach (var scope in scopes) {
                    var found = scope?.FindByName(name);
                    if (found is not null) {
                        return found;
                    }
                }
                throw new KeyNotFoundException($"Can not find the object referenced by {name}");
            }
        }
    }
}
