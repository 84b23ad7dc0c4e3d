using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

/// <summary>A time card exception ("Exception") for the employee to acknowledge.</summary>
public partial class AcknowledgeException : ContentPage
{
    public AcknowledgeException(AcknowledgeExceptionViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
