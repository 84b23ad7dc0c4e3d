using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class PayDetails : ContentPage
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PayDetails"/> class.
    /// </summary>
    public PayDetails()
    {
        // Loads the markup layout; named elements are usable only after this call.
        InitializeComponent();
    }
}
