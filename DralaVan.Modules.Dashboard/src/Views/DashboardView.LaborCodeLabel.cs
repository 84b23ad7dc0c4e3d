/*
 * Builds a label that shows a labor code as "code - name" from data bindings, styled with the
 * Body_Regular resource when one is found.
 */
using Microsoft.Maui.Controls;
using DralaVan.Shared.Models.Schedule;

namespace DralaVan.Modules.Dashboard.Views
{
    public partial class DashboardView
    {
        Label CreateLaborCodeLabel()
        {
            var formattedText = new FormattedString();

            var codeSpan = new Span();
            // These bindings set no source, so Code and Name resolve against whatever binding
            // context the label inherits.
            codeSpan.SetBinding(Span.TextProperty, new Binding(nameof(LaborCode.Code)));
            formattedText.Spans.Add(codeSpan);

            var separatorSpan = new Span { Text = " - " };
            formattedText.Spans.Add(separatorSpan);

            var nameSpan = new Span();
            nameSpan.SetBinding(Span.TextProperty, new Binding(nameof(LaborCode.Name)));
            formattedText.Spans.Add(nameSpan);

            var label = new Label
            {
                AutomationId = "lblLaborCodes",
            };

            object style = null;
            // The view's own resources win; application resources are the fallback, and with
            // neither the label keeps its default style.
            if (Resources.TryGetValue("Body_Regular", out style)
                || (Application.Current?.Resources.TryGetValue("Body_Regular", out style) ?? false))
            {
                label.Style = style as Style;
            }

            label.FormattedText = formattedText;
            return label;
        }
    }
}
