/*
 * A MAUI content view that only loads its layout from XAML.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Reviews.Views;

public partial class QuestionList : ContentView
{
    public QuestionList()
    {
        InitializeComponent();
    }
}
