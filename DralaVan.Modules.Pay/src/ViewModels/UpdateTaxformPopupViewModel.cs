using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Pay.ViewModels
{
	/// <summary>
	/// The notice shown after a withholding change is sent; closing it leaves the form.
	/// </summary>
	public partial class UpdateTaxformPopupViewModel : ViewModelBase
	{
		[RelayCommand]
		async Task CloseUpdateTaxFormPopup()
		{
			await Shell.Current.GoToAsync("../..");
		}
	}
}
