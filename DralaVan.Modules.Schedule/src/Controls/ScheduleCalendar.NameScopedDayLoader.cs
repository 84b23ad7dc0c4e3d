/*
 * Builds the visual for one calendar day: a border that holds a stack with a bold, centered day
 * label and a small appointment marker beneath it. The label text comes from the cell's binding
 * context. The label color and the marker color are bound to properties of an element that
 * FindCalendar looks up by name. FindCalendar must run before those bindings are created, because
 * it supplies their source.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Scheduler;

namespace DralaVan.Modules.Schedule.Controls;

public partial class ScheduleCalendar
{
  private sealed partial class NameScopedDayLoader
  {
    internal object LoadDataTemplate()
    {
      var border = new RadBorder
      {
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.FillAndExpand
      };
      // Attaches a new name scope to the border, so the returned tree has its own scope instead of
      // sharing one.
      NameScope.SetNameScope(border, new NameScope());

      var calendar = FindCalendar();

      var stack = new StackLayout { Spacing = 0d };

      var dayLabel = new Label
      {
        HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center,
        VerticalTextAlignment = Microsoft.Maui.TextAlignment.Center,
        FontSize = 16d,
        FontAttributes = FontAttributes.Bold
      };
      // This binding has no source, so "Text" is resolved against the label's binding context.
      dayLabel.SetBinding(Label.TextProperty, new Binding("Text"));
      dayLabel.SetBinding(Label.TextColorProperty, new Binding("SelectedColor", source: calendar));
      stack.Children.Add(dayLabel);

      var appointmentMarker = new AppointmentView();
      // A 5 by 5 size with a corner radius of 5 gives a small rounded dot.
      appointmentMarker.SetValue(AppointmentView.CornerRadiusProperty, 5d);
      appointmentMarker.SetValue(VisualElement.HeightRequestProperty, 5d);
      appointmentMarker.SetValue(VisualElement.WidthRequestProperty, 5d);
      appointmentMarker.SetBinding(AppointmentView.BackgroundColorProperty, new Binding("AppointmentColor", source: calendar));
      stack.Children.Add(appointmentMarker);

      border.Content = stack;
      return border;
    }

    private object FindCalendar()
    {
      // Scopes are searched in this fixed order and the first match for "this" wins. Null scopes
      // are skipped.
      foreach (var scope in new NameScope[] { _scope30, _scope21, _scope2, _scope0 })
      {
        if (scope == null)
          continue;
        var found = ((INameScope)scope).FindByName("this");
        if (found != null)
          return found;
      }
      // Returns null when no scope has the name, and the color bindings then get a null source.
      return null;
    }
  }
}
