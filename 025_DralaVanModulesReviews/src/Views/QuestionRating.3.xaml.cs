using DralaVan.Modules.Reviews.Extensions;
using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Shared.Controls;
using DataTemplate = Microsoft.Maui.Controls.DataTemplate;

namespace DralaVan.Modules.Reviews.Views
{
    public partial class QuestionRating : ContentView
    {
    }
}
