using Microsoft.Maui.Controls;
using System.Runtime.CompilerServices;

namespace DralaVan.Modules.TimeSheet.Views
{
	public partial class TimeSheetSummary : ContentPage
	{
	}
}
