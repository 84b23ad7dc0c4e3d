using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

/// <summary>The employee's missed punch request for a day of the time card.</summary>
public partial class MissedPunch : ContentPage
{
    public MissedPunch(MissedPunchViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
