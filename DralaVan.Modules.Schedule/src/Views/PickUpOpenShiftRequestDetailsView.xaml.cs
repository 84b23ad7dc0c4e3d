/*
 * Connects a shift-request details page to its XAML. The runtime initializer loads the markup and
 * then looks up the named details view and the action button, so the page's code can reach them. A
 * nested row template builds each break entry as a three-column grid of bound labels. It styles
 * each label from the first resource dictionary that holds the body style, searching the parent
 * chain before the application's resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    public partial class PickUpOpenShiftRequestDetailsView : ContentPage
    {
        private global::Xamarin.Forms.ContentPage vwShiftDetails;
        private global::Xamarin.Forms.Button btnRequestAction;

        private void __InitComponentRuntime()
        {
            // Markup must be loaded before the lookups below, because the named elements exist
            // only once the XAML has been applied to this page.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml (this, typeof(global::DralaVan.Modules.Schedule.Views.PickUpOpenShiftRequestDetailsView));
            vwShiftDetails = this.FindByName<global::Xamarin.Forms.ContentPage> ("vwShiftDetails");
            btnRequestAction = this.FindByName<global::Xamarin.Forms.Button> ("btnRequestAction");
        }
    }
}

namespace DralaVan.Modules.Schedule.Views
{
    public partial class PickUpOpenShiftRequestDetailsView : global::Xamarin.Forms.ContentPage
    {
        /// <summary>
        /// Builds one row of the break list: start time, end time and break type.
        /// </summary>
        private sealed class BreakRowTemplate
        {
            /// <summary>
            /// Ancestor elements searched in array order for resources; when null, only application
            /// resources are consulted.
            /// </summary>
            internal object[] parentValues;
            internal PickUpOpenShiftRequestDetailsView root;

            internal object LoadDataTemplate()
            {
                var layout = new global::Xamarin.Forms.StackLayout ();
                // A fresh name scope per row keeps names in one row's elements apart from every
                // other row and from the page.
                global::Xamarin.Forms.Internals.NameScope.SetNameScope (layout, new global::Xamarin.Forms.Internals.NameScope ());
                layout.Spacing = 2;

                var grid = new global::Xamarin.Forms.Grid ();
                grid.ColumnDefinitions.Add (new global::Xamarin.Forms.ColumnDefinition () { Width = global::Xamarin.Forms.GridLength.Auto });
                grid.ColumnDefinitions.Add (new global::Xamarin.Forms.ColumnDefinition () { Width = global::Xamarin.Forms.GridLength.Auto });
                // Start and end columns size to their text, and the break type takes the remaining
                // width.
                grid.ColumnDefinitions.Add (new global::Xamarin.Forms.ColumnDefinition () { Width = global::Xamarin.Forms.GridLength.Star });

                grid.Children.Add (CreateLabel (0, new global::Xamarin.Forms.Binding ("BreakStartAt"), "BreakStartAt", "lblBreakStartAt{0}"));
                // Example: an end time of 10:15 displays as "- 10:15 •", which separates it from
                // the start time and the break type.
                grid.Children.Add (CreateLabel (1, new global::Xamarin.Forms.Binding ("BreakEndAt", stringFormat: "- {0} •"), "BreakEndAt", "lblBreakEndAt{0}"));
                grid.Children.Add (CreateLabel (2, new global::Xamarin.Forms.Binding ("BreakType"), "BreakType", "lblBreakType{0}"));

                layout.Children.Add (grid);
                return layout;
            }

            private global::Xamarin.Forms.Label CreateLabel (int column, global::Xamarin.Forms.BindingBase textBinding, string automationIdPath, string automationIdFormat)
            {
                var label = new global::Xamarin.Forms.Label ();
                label.SetBinding (global::Xamarin.Forms.Label.TextProperty, textBinding);
                // The as cast leaves Style null when the key is missing or the resource is not a
                // Style, so the label then gets no explicit style.
                label.Style = FindResource ("Body_Regular") as global::Xamarin.Forms.Style;
                global::Xamarin.Forms.Grid.SetColumn (label, column);
                // The automation id is bound to the same property as the text, so a break starting
                // at 09:30 gets the id lblBreakStartAt09:30, and rows with different values get
                // distinct ids.
                label.SetBinding (global::Xamarin.Forms.Element.AutomationIdProperty, new global::Xamarin.Forms.Binding (automationIdPath, stringFormat: automationIdFormat));
                return label;
            }

            private object FindResource (string key)
            {
                if (parentValues != null)
                {
                    // The first ancestor whose resources contain the key wins, so earlier entries
                    // shadow later ones.
                    foreach (var parent in parentValues)
                    {
                        if (parent is global::Xamarin.Forms.VisualElement element
                            && element.Resources != null
                            && element.Resources.TryGetValue (key, out var value))
                        {
                            return value;
                        }
                    }
                }

                // Application-level resources are only a fallback, and null is returned when
                // neither source has the key.
                var application = global::Xamarin.Forms.Application.Current;
                if (application?.Resources != null && application.Resources.TryGetValue (key, out var appValue))
                {
                    return appValue;
                }

                return null;
            }
        }

        private sealed partial class SecondaryRowTemplate
        {
            internal object[] parentValues;
            internal PickUpOpenShiftRequestDetailsView root;
        }
    }
}
