/*
 * Nests a private PickerScope whose PickerState has no fields and an empty constructor.
 */
namespace DralaVan.Modules.Schedule.Views;

public partial class ScheduleView
{
 private sealed class PickerScope
 {
  internal sealed class PickerState
  {
   public PickerState()
   {
   }
  }
 }
}
