/*
 * Builds the visual tree for one row of the company directory's search results in code and returns
 * it wrapped in a ViewCell. LoadDataTemplate gives each cell its own name scope, then nests a
 * vertical container holding a horizontal row (name and job-title labels plus a chevron image) and
 * a separator line. Bindings without a source read from the row's item, while the tap command and
 * the separator's visibility bind to the element named "vwCompanyDirectory". GetTemplateResource
 * resolves every style and converter key, checking the page's resources before the application's.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace DralaVan.Modules.CompanyDirectory.Views;

public partial class CompanyDirectory : global::Microsoft.Maui.Controls.ContentPage
{
    /// <summary>
    /// Each call builds a fresh, independent cell, and the object return type matches the
    /// Func&lt;object&gt; shape that a DataTemplate factory takes.
    /// </summary>
    private object LoadDataTemplate()
    {
        var viewCell = new ViewCell();
        // Because the scope belongs to this cell, the names registered below do not collide
        // between rows.
        INameScope nameScope = new NameScope();
        NameScope.SetNameScope(viewCell, nameScope);

        var suggestion = new StackLayout();
        nameScope.RegisterName("Suggestion", suggestion);
        // StyleId is only filled when it is unset, so any existing value is kept.
        if (suggestion.StyleId == null) suggestion.StyleId = "Suggestion";
        suggestion.SetValue(Element.AutomationIdProperty, "slSuggestionName");
        suggestion.SetValue(VisualElement.BackgroundColorProperty, GetTemplateResource("bg-surface"));
        suggestion.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
        suggestion.SetValue(StackLayout.OrientationProperty, StackOrientation.Vertical);
        suggestion.SetValue(StackBase.SpacingProperty, 0d);
        suggestion.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);

        var tapGestureRecognizer = new TapGestureRecognizer();
        // The command comes from the binding context of the "vwCompanyDirectory" element rather
        // than from the row item, while the "." parameter binding passes the row item itself to
        // that command.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
            new Binding("BindingContext.SearchResultsListItemTapped", source: FindByName("vwCompanyDirectory")));
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        tapGestureRecognizer.SetValue(TapGestureRecognizer.NumberOfTapsRequiredProperty, 1);
        suggestion.GestureRecognizers.Add(tapGestureRecognizer);

        var rowLayout = new StackLayout();
        // Thickness(24, 18) means 24 units of padding left and right and 18 units top and bottom.
        rowLayout.SetValue(Layout.PaddingProperty, new Thickness(24d, 18d));
        rowLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);

        var textLayout = new StackLayout();
        textLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
        textLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Vertical);
        textLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);

        var nameLayout = new StackLayout();
        var nameLabel = new Label();
        nameScope.RegisterName("SuggestionName", nameLabel);
        if (nameLabel.StyleId == null) nameLabel.StyleId = "SuggestionName";
        // The AutomationId is built from the item's Name, so a Name of "Item1" gives
        // "SuggestionName_Item1".
        nameLabel.SetBinding(Element.AutomationIdProperty, new Binding("Name", stringFormat: "SuggestionName_{0}"));
        nameLabel.SetValue(VisualElement.StyleProperty, GetTemplateResource("H4"));
        nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
        nameLayout.Children.Add(nameLabel);
        textLayout.Children.Add(nameLayout);

        var jobTitleLayout = new StackLayout();
        var jobTitleLabel = new Label();
        nameScope.RegisterName("SuggestionJobTitle", jobTitleLabel);
        if (jobTitleLabel.StyleId == null) jobTitleLabel.StyleId = "SuggestionJobTitle";
        // This AutomationId is also keyed on Name, not on the job title, so a Name of "Item1"
        // gives "SuggestionJobTitle_Item1".
        jobTitleLabel.SetBinding(Element.AutomationIdProperty, new Binding("Name", stringFormat: "SuggestionJobTitle_{0}"));
        jobTitleLabel.SetValue(VisualElement.StyleProperty, GetTemplateResource("Body_Regular"));
        jobTitleLabel.SetBinding(Label.TextProperty, new Binding("JobTitleFormatted"));
        jobTitleLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
        jobTitleLayout.Children.Add(jobTitleLabel);
        textLayout.Children.Add(jobTitleLayout);
        rowLayout.Children.Add(textLayout);

        var svgCachedImage = new global::FFImageLoading.Maui.SvgCachedImage();
        svgCachedImage.SetValue(VisualElement.HeightRequestProperty, 15d);
        svgCachedImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
        // The "chevron_right" string goes through the library's own ImageSourceConverter, and the
        // fixed 9×15 size keeps the chevron from stretching.
        svgCachedImage.SetValue(global::FFImageLoading.Maui.CachedImage.SourceProperty, new global::FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
        svgCachedImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
        svgCachedImage.SetValue(VisualElement.WidthRequestProperty, 9d);
        rowLayout.Children.Add(svgCachedImage);
        suggestion.Children.Add(rowLayout);

        var boxView = new BoxView();
        // The separator is shown only while the page element's HasNoSearchResults is false. If the
        // resource is not an IValueConverter, the cast throws when the cell is built.
        boxView.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("HasNoSearchResults",
                converter: (IValueConverter)GetTemplateResource("InverseBoolConverter"),
                source: FindByName("vwCompanyDirectory")));
        boxView.SetValue(VisualElement.StyleProperty, GetTemplateResource("Gray_Separator"));
        suggestion.Children.Add(boxView);

        viewCell.View = suggestion;
        return viewCell;
    }

    private object GetTemplateResource(string key)
    {
        // Page-level resources take precedence over application-level ones that use the same key.
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        // A missing key fails loudly when a cell is built, instead of leaving a style silently
        // unapplied.
        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
