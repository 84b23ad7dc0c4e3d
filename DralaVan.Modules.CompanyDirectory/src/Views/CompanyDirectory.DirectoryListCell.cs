/*
 * Builds, in code, the row template for the company directory list. Each row shows a circular
 * cached profile picture, the item's formatted name and job title, and a right chevron, and a tap
 * anywhere on the row sends the row's item to a command. Bindings without a source resolve against
 * the row's own item. Bindings with source vwCompanyDirectory read from that element, and their
 * BindingContext paths reach the page-level context. Styles and the converter come from
 * FindStaticResource, which searches page resources before application resources.
 */
using FFImageLoading.Work;
using FFImageLoading.Maui;
using FFImageLoading.Transformations;
using DralaVan.Modules.CompanyDirectory.Extensions;
using DralaVan.Shared.Models.Employee;
using DralaVan.Modules.CompanyDirectory.ViewModels;
using DralaVan.Shared.Logging;
using DralaVan.Modules.CompanyDirectory.Models;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.CompanyDirectory.Views
{
    public partial class CompanyDirectory : ContentPage
    {
        public CompanyDirectory()
        {
            InitializeComponent();
        }

        private ViewCell CreateDirectoryListItemCell()
        {
            var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // A row's BindingContext is its list item, so the command is reached through
            // vwCompanyDirectory's BindingContext instead.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DirectoryListItemTapped", source: vwCompanyDirectory));
            // The "." path passes the whole row item as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            // Downsampling to 48 by 48 matches the requested size, so larger source pictures are
            // decoded small. With RetryCount 0, a failed load shows the error placeholder without
            // retrying.
            var profileImage = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                AutomationId = "profileImage",
                BitmapOptimizations = true,
                DownsampleHeight = 48d,
                DownsampleToViewSize = true,
                DownsampleWidth = 48d,
                ErrorPlaceholder = ImageSource.FromFile("profile_placeholder"),
                HeightRequest = 48d,
                HorizontalOptions = LayoutOptions.Center,
                LoadingPlaceholder = ImageSource.FromFile("profile_placeholder"),
                RetryCount = 0,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 48d
            };
            // Visibility comes from the shared page context rather than the item, so it shows or
            // hides the picture in every row at once.
            profileImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsProfilePictureVisible", source: vwCompanyDirectory));
            profileImage.SetBinding(CachedImage.SourceProperty, new Binding("ProfilePicture"));
            profileImage.Transformations.Add(new CircleTransformation
            {
                BorderHexColor = "#DFE1E5",
                BorderSize = 15d
            });

            var lblNameFormatted = new Label
            {
                Style = FindStaticResource("H4") as Style,
                VerticalOptions = LayoutOptions.Center
            };
            // The id becomes "Name_" followed by the formatted name, so rows get distinct
            // automation ids as long as their names differ.
            lblNameFormatted.SetBinding(Element.AutomationIdProperty, new Binding("NameFormatted", stringFormat: "Name_{0}"));
            lblNameFormatted.SetBinding(Label.TextProperty, new Binding("NameFormatted"));

            var lblJobTitle = new Label
            {
                Style = FindStaticResource("Body_Regular") as Style,
                VerticalOptions = LayoutOptions.Center
            };
            // This id is also keyed on NameFormatted, not on the job title, so it pairs with the
            // name label's id.
            lblJobTitle.SetBinding(Element.AutomationIdProperty, new Binding("NameFormatted", stringFormat: "lblJobTitle_{0}"));
            lblJobTitle.SetBinding(Label.TextProperty, new Binding("JobTitleFormatted"));

            var slJobTile = new StackLayout
            {
                AutomationId = "slJobTile"
            };
            // This binding reads IsJobTitleVisible from the vwCompanyDirectory element itself, not
            // from its BindingContext.
            slJobTile.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsJobTitleVisible", source: vwCompanyDirectory));
            slJobTile.Children.Add(lblJobTitle);

            var slNameFormatted = new StackLayout
            {
                Margin = new Thickness(16d, 0d, 0d, 0d),
                AutomationId = "slNameFormatted",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            slNameFormatted.Children.Add(lblNameFormatted);
            slNameFormatted.Children.Add(slJobTile);

            var imgChevron = new SvgCachedImage
            {
                HeightRequest = 15d,
                HorizontalOptions = LayoutOptions.End,
                Source = ImageSource.FromFile("chevron_right"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 10d
            };

            // The picture, the name stack and the chevron are laid out horizontally with no
            // spacing. The name stack expands to fill the middle, so the chevron stays at the
            // right edge.
            var slDirectoryListing = new StackLayout
            {
                Padding = new Thickness(16d, 18d, 20d, 18d),
                AutomationId = "slDirectoryListing",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0d,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            slDirectoryListing.Children.Add(profileImage);
            slDirectoryListing.Children.Add(slNameFormatted);
            slDirectoryListing.Children.Add(imgChevron);

            var separator = new BoxView
            {
                Style = FindStaticResource("Gray_Separator") as Style
            };
            // The separator is hidden when the item's IsSearchResultsVisible is true. If the
            // converter resource is not found, the cast yields null and the bool is bound
            // unconverted.
            separator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSearchResultsVisible", converter: FindStaticResource("InverseBoolConverter") as IValueConverter));

            var itemLayout = new StackLayout
            {
                Spacing = 0d
            };
            // The gesture sits on the outermost layout, so taps on the separator and the padding
            // also fire the command.
            itemLayout.GestureRecognizers.Add(tapGesture);
            itemLayout.Children.Add(slDirectoryListing);
            itemLayout.Children.Add(separator);

            return new ViewCell
            {
                AutomationId = "vcCompanyDirectoryDetails",
                View = itemLayout
            };
        }

        /// <summary>
        /// Callers cast the result with "as", so a key found in neither dictionary leaves a null
        /// style or converter rather than throwing.
        /// </summary>
        private object FindStaticResource(string key)
        {
            // Page-level entries take precedence over application entries with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
