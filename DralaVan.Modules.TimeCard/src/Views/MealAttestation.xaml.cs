/*
 * Page code-behind that binds to the injected view model, asks it to reload on navigation unless
 * its flag says otherwise, and advances it to the next question when a radio button gets checked.
 */
using DralaVan.Modules.TimeCard.Extensions;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MealAttestation : ContentPage
{
    public MealAttestationViewModel _vm;
    public MealAttestation(MealAttestationViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
        _vm = vm;
    }

    /// <inheritdoc />
    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (!_vm.DoNotRefreshOnBackNavigation)
            await _vm.OnNavigatedTo();
    }
    private void OnRadioButtonCheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        // Unchecking also raises this event, so only the checked sender advances.
        if (sender is RadioButton radioButton && radioButton.IsChecked)
        {
            // Handle the event when radio button is checked
            _vm.ShowNextQuestion();
        }
    }
}
