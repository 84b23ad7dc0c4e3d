/*
 * Builds, in code, a label that shows the bound item's Code and Name as "Code - Name", styled with
 * a resource looked up first on this view and then on the application.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace DralaVan.Modules.Schedule.Views;

public partial class ShiftOpenSendRequestView
{
    private object LoadLaborCodeTemplate()
    {
        var labelCodes = new Label();
        // Gives the label its own name scope, as the root of a template would have.
        NameScope.SetNameScope(labelCodes, new NameScope());
        labelCodes.Style = (Style)FindResource("Body_Regular");
        labelCodes.AutomationId = "lblLaborCodes";

        var codeSpan = new Span();
        // The spans inherit the label's BindingContext, so both bindings read the item being
        // displayed.
        codeSpan.SetBinding(Span.TextProperty, new Binding("Code"));
        var separator = new Span { Text = " - " };
        var nameSpan = new Span();
        nameSpan.SetBinding(Span.TextProperty, new Binding("Name"));

        // Span order sets the text: Code "A1" and Name "Setup" show as "A1 - Setup".
        labelCodes.FormattedText = new FormattedString
        {
            Spans = { codeSpan, separator, nameSpan }
        };
        return labelCodes;
    }

    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }
        // Falls back to application-wide resources, and yields null when there is no current
        // application.
        return Application.Current?.Resources[key];
    }
}
