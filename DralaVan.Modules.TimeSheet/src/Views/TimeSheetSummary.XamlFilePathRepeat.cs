using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.TimeSheet.Views;

[global::Microsoft.Maui.Controls.Xaml.XamlFilePath("Views/TimeSheetSummary.xaml")]
public partial class TimeSheetSummary : ContentPage
{
}
