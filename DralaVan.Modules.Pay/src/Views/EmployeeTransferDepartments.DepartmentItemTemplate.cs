/*
 * Builds the department list item view in code rather than from XAML, pairing a translated caption
 * with a bound value label for the department code and for its description. Styles and colours
 * come from FindStaticResource, which looks in page resources first, then application resources.
 * Caption text comes from Translate.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models.Pay;

namespace DralaVan.Modules.Pay.Views;

[XamlFilePath("Views/EmployeeTransferDepartments.xaml")]

public partial class EmployeeTransferDepartments : ContentPage
{
    /// <summary>
    /// Shared by both caption labels. Set as a local value, so it takes precedence over any
    /// TextColor the H5 style supplies.
    /// </summary>
    private static readonly Color CaptionColor = new Color(0.09803922f, 0.23921569f, 0.41568628f, 1f);

    /// <summary>
    /// Each call builds a new view tree, so items never share controls. The bindings resolve
    /// against the item's BindingContext, which is expected to expose code and description.
    /// </summary>
    private object LoadDataTemplate()
    {
        var item = new StackLayout
        {
            Padding = new Thickness(0d),
            AutomationId = "slDepartmentListItem",
            HorizontalOptions = LayoutOptions.Fill,
            Orientation = StackOrientation.Vertical,
            Spacing = 16d,
            VerticalOptions = LayoutOptions.Center
        };

        var content = new StackLayout
        {
            Margin = new Thickness(24d),
            Spacing = 16d
        };

        var codeCaption = new Label();
        codeCaption.SetValue(Label.TextProperty, Translate("DepartmentCode"));
        codeCaption.SetValue(VisualElement.StyleProperty, FindStaticResource("H5"));
        codeCaption.TextColor = CaptionColor;
        codeCaption.HorizontalOptions = LayoutOptions.Start;
        content.Children.Add(codeCaption);

        var codeLabel = new Label();
        // AutomationId is bound to the same member as the text, so each row's label can be located
        // by its own department code.
        codeLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(TransferDepartment.code)));
        codeLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
        codeLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("H4"));
        codeLabel.SetBinding(Label.TextProperty, new Binding(nameof(TransferDepartment.code)));
        content.Children.Add(codeLabel);

        var separator = new BoxView();
        separator.SetValue(VisualElement.StyleProperty, FindStaticResource("Gray_Separator"));
        content.Children.Add(separator);

        var nameCaption = new Label();
        nameCaption.SetValue(Label.TextProperty, Translate("DepartmentName"));
        nameCaption.SetValue(VisualElement.StyleProperty, FindStaticResource("H5"));
        nameCaption.TextColor = CaptionColor;
        nameCaption.HorizontalOptions = LayoutOptions.Start;
        content.Children.Add(nameCaption);

        var nameLabel = new Label();
        nameLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(TransferDepartment.description)));
        nameLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
        nameLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("H4"));
        nameLabel.SetBinding(Label.TextProperty, new Binding(nameof(TransferDepartment.description)));
        content.Children.Add(nameLabel);

        item.Children.Add(content);

        // The footer has no children. Its 16 top and 16 bottom padding make a 32-unit grey band
        // that separates consecutive items.
        var footer = new StackLayout
        {
            Padding = new Thickness(0d, 16d, 0d, 16d)
        };
        footer.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("Gray100"));
        item.Children.Add(footer);

        return item;
    }

    private static object Translate(string key)
    {
        // ProvideValue receives a null service provider, so the extension must produce its value
        // from Text alone.
        return ((IMarkupExtension)new DralaVan.Modules.Pay.Extensions.TranslateResourceExtension { Text = key }).ProvideValue(null);
    }

    /// <summary>
    /// A missing key throws rather than returning null, so a misspelt style name fails as soon as
    /// the template is built.
    /// </summary>
    private object FindStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
