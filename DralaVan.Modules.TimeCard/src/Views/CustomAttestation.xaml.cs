/*
 * Code-behind page that binds its view model, re-initializes it on each navigation arrival, and
 * forwards selected radio-button choices as answers keyed by group name.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.TimeCard.Views;

public partial class CustomAttestation : ContentPage
{
	private readonly CustomAttestationViewModel _viewModel;
    public CustomAttestation(CustomAttestationViewModel viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
		_viewModel = viewModel;
	}
	
    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        // Runs on every arrival at the page, not only the first.
        _viewModel.Initialize();
        base.OnNavigatedTo(args);
    }

    private void OnRadioButtonCheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        // CheckedChanged also fires for the button losing its check, so only the newly checked one
        // reports an answer.
        if (sender is RadioButton radioButton && radioButton.IsChecked)
        {
            _viewModel.UpdateAnswer(radioButton.GroupName, radioButton.Content.ToString());
        }
    }
}
