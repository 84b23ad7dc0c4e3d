/*
 * Code-behind for a XAML content view whose constructor only loads its markup.
 */
namespace DralaVan.Modules.Reviews.Views;

public partial class QuestionUnsupported : ContentView
{
    public QuestionUnsupported()
    {
        InitializeComponent();
    }
}
