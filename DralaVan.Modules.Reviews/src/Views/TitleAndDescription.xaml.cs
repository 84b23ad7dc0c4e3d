namespace DralaVan.Modules.Reviews.Views;

/// <summary>
/// The title and description of the question (QuestionAndAnswers) it is bound to.
/// </summary>
public partial class TitleAndDescription : ContentView
{
    public TitleAndDescription()
    {
        InitializeComponent();
    }
}
