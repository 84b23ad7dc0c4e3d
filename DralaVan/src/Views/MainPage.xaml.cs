/*
 * Code-behind whose constructor builds the page from its XAML markup.
 */
namespace DralaVan.Views
{
    public partial class MainPage
    {
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
