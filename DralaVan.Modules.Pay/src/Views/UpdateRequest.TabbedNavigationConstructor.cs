/*
 * Shell navigation copies the "requestId" query value into RequestId, and the page binds to a new
 * UpdateRequestViewModel when it is built.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Interfaces;

namespace DralaVan.Modules.Pay.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[QueryProperty(nameof(RequestId), "requestId")]
	public partial class UpdateRequest : ContentPage
	{
		private string _requestId;
		public string RequestId
		{
			get => _requestId;
			set
			{
				_requestId = value;
				// Shell sets query properties after the constructor has run, so this notification
				// is what lets bindings on the page see the new value.
				OnPropertyChanged("RequestId");
			}
		}

		public UpdateRequest(IPayTabbedNavigationService navigationService)
		{
			InitializeComponent();

			BindingContext = new UpdateRequestViewModel();
		}
	}
}
