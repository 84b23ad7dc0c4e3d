using DralaVan.Modules.Recognition.ViewModels;

namespace DralaVan.Modules.Recognition.Views;

public partial class TalentDevelopmentView : ContentPage
{
    public TalentDevelopmentView(TalentDevelopmentViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
