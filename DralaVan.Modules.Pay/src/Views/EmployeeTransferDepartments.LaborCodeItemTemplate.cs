/*
 * Builds, in code, the row template for a labor-code list on the department-transfer page. Each
 * row shows translated captions over labels bound to an item's category, code and name, split by
 * separators and followed by a shaded footer band. The page's view model becomes its binding
 * context, while each row binds to its own list item. Styles and colors come through a lookup that
 * checks the page's resources before the application's.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Extensions;

namespace DralaVan.Modules.Pay.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EmployeeTransferDepartments : ContentPage
{
    /// <summary>
    /// Shared by every caption label in every row, so changing it recolors all three captions at
    /// once.
    /// </summary>
    private static readonly Color CaptionColor = Color.FromArgb("#193D6A");

    public EmployeeTransferDepartments(EmployeeTransferDepartmentsVM vm)
    {
        InitializeComponent();
        
        // Page-level bindings resolve against this view model, while rows made by the template get
        // their list item as context instead.
        BindingContext = vm;
    }

    /// <summary>
    /// The template calls the factory once for each displayed row, so every row gets its own fresh
    /// set of views.
    /// </summary>
    private DataTemplate CreateLaborCodeItemTemplate() => new DataTemplate(CreateLaborCodeItemView);

    private View CreateLaborCodeItemView()
    {
        var item = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "slLaborCodesListItem",
            HorizontalOptions = LayoutOptions.Fill,
            Orientation = StackOrientation.Vertical,
            Spacing = 16,
            VerticalOptions = LayoutOptions.Center
        };

        var details = new StackLayout
        {
            Margin = new Thickness(24),
            Spacing = 16
        };

        details.Children.Add(CreateCaption("LaborCodeCategory"));
        details.Children.Add(CreateValue("category"));
        details.Children.Add(CreateSeparator());
        details.Children.Add(CreateCaption("DepartmentCode"));
        details.Children.Add(CreateValue("code"));
        details.Children.Add(CreateSeparator());
        details.Children.Add(CreateCaption("LaborCodeName"));
        details.Children.Add(CreateValue("name"));
        item.Children.Add(details);

        var footer = new StackLayout
        {
            Padding = new Thickness(0, 16, 0, 16)
        };
        // The background comes from the resource lookup, so if "Gray100" is found in neither
        // dictionary, null is applied.
        footer.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));
        item.Children.Add(footer);

        return item;
    }

    private Label CreateCaption(string textKey)
    {
        var label = new Label();
        label.SetValue(Label.TextProperty, Translate(textKey));
        label.SetValue(VisualElement.StyleProperty, FindResource("H5"));
        label.TextColor = CaptionColor;
        label.HorizontalOptions = LayoutOptions.Start;
        return label;
    }

    private Label CreateValue(string path)
    {
        var label = new Label();
        // Binding the automation id to the same path as the text makes each label's id equal to
        // its displayed value, so a code "D12" gives the id "D12".
        label.SetBinding(Element.AutomationIdProperty, path);
        label.HorizontalOptions = LayoutOptions.StartAndExpand;
        label.SetValue(VisualElement.StyleProperty, FindResource("H4"));
        label.SetBinding(Label.TextProperty, path);
        return label;
    }

    private BoxView CreateSeparator()
    {
        var separator = new BoxView();
        separator.SetValue(VisualElement.StyleProperty, FindResource("Gray_Separator"));
        return separator;
    }

    private static object Translate(string key)
    {
        // Calls the markup extension directly with no service provider, so the translation is
        // resolved when the row is built rather than through XAML.
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }

    private object FindResource(string key)
    {
        // Page resources win over application resources with the same key, and null comes back
        // when neither has the key.
        if (Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
