namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOffDetailTod
{
}
