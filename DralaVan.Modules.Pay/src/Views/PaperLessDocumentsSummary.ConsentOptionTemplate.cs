/*
 * Builds a consent row template in which each checkbox is bound to a consent's name and to its
 * consent flag. The page's constructor loads its markup, then gives the view model the page's
 * navigation.
 */
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class PaperLessDocumentsSummary : ContentPage
{
    public static readonly DataTemplate ConsentOptionTemplate = new DataTemplate(() =>
    {
        var nameLabel = new Label { VerticalOptions = LayoutOptions.Center };
        nameLabel.SetBinding(Label.TextProperty, nameof(PaperLessOptionsModel.ConsentName));

        var consentCheckBox = new CheckBox();
        consentCheckBox.SetBinding(SemanticProperties.DescriptionProperty, nameof(PaperLessOptionsModel.ConsentName));
        // Two-way mode lets ticking the box write HasConsented back to the bound model item.
        consentCheckBox.SetBinding(CheckBox.IsCheckedProperty, nameof(PaperLessOptionsModel.HasConsented), BindingMode.TwoWay);

        return new HorizontalStackLayout
        {
            Children = { consentCheckBox, nameLabel }
        };
    });

    public PaperLessDocumentsSummary()
    {
        InitializeComponent();
        // Each page instance gets its own view model, built from this page's Navigation.
        BindingContext = new PaperLessDocumentsSummaryViewModel(this.Navigation);
    }
}
