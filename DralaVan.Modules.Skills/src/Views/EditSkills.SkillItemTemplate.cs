/*
 * Builds the edit-skills page around an injected view model and, in code, a template for each
 * skill row. Each row shows a checkbox image that follows the item's IsSelected value, with the
 * item's Name beside it. A single tap anywhere on the row runs the view model's
 * CheckBoxTappedCommand, passing the tapped item.
 */
using FFImageLoading.Maui;
using ImageSourceConverter = FFImageLoading.Maui.ImageSourceConverter;
using DralaVan.Modules.Skills.ViewModels;

namespace DralaVan.Modules.Skills.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditSkills : ContentPage
    {
        public EditSkills(EditSkillsViewModel viewModel)
        {
            InitializeComponent();
            // The row template reads its tap command through the page's BindingContext, so that
            // command comes from the view model assigned here.
            BindingContext = viewModel;
        }

        private DataTemplate CreateSkillItemTemplate()
        {
            // The factory runs for each row it builds, so every row gets its own layouts, gesture
            // recognizer and triggers, and no row shares them with another.
            return new DataTemplate(() =>
            {
                var root = new StackLayout
                {
                    Padding = new Thickness(0),
                    Spacing = 0
                };

                var row = new StackLayout
                {
                    Padding = new Thickness(20, 10, 20, 10),
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 10
                };

                var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                // The row's BindingContext is the skill item, so the command is read from the
                // BindingContext of the page (vwEditSkills).
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.CheckBoxTappedCommand", source: vwEditSkills));
                // The "." path binds the parameter to the row's own item, so the command receives
                // the skill that was tapped.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                // The recognizer sits on the whole row, so a tap on the image or on the name has
                // the same effect.
                row.GestureRecognizers.Add(tapGesture);

                var checkBoxImage = new SvgCachedImage
                {
                    AutomationId = "svgReimbersable",
                    HeightRequest = 20,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 20
                };

                // Two triggers set Source from IsSelected. If the value matches neither trigger,
                // neither setter applies.
                var checkedTrigger = new DataTrigger(typeof(SvgCachedImage))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "true"
                };
                checkedTrigger.Setters.Add(new Setter
                {
                    Property = CachedImage.SourceProperty,
                    Value = new ImageSourceConverter().ConvertFromInvariantString("checkbox_checked")
                });
                checkBoxImage.Triggers.Add(checkedTrigger);

                var uncheckedTrigger = new DataTrigger(typeof(SvgCachedImage))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "false"
                };
                uncheckedTrigger.Setters.Add(new Setter
                {
                    Property = CachedImage.SourceProperty,
                    Value = new ImageSourceConverter().ConvertFromInvariantString("checkbox_unchecked")
                });
                checkBoxImage.Triggers.Add(uncheckedTrigger);

                row.Children.Add(checkBoxImage);

                var nameLabel = new Label
                {
                    AutomationId = "Type",
                    HorizontalOptions = LayoutOptions.Start
                };
                object style;
                // Page resources are searched first, then application resources. If neither has
                // the key, the label keeps its default style. A value under that key that is not a
                // Style gives a null Style.
                if (Resources.TryGetValue("Body_Regular", out style)
                    || (Application.Current != null && Application.Current.Resources.TryGetValue("Body_Regular", out style)))
                {
                    nameLabel.Style = style as Style;
                }
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                nameLabel.VerticalOptions = LayoutOptions.Start;
                row.Children.Add(nameLabel);

                root.Children.Add(row);
                return root;
            });
        }
    }
