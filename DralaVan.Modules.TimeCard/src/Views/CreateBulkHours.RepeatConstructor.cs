namespace DralaVan.Modules.TimeCard.Views;

public partial class CreateBulkHours : ContentPage
	{
		/// <summary>
		/// Page built with the view model the app registers, as the view-model constructor builds it.
		/// </summary>
		public CreateBulkHours() : this(DralaVan.Shared.Helpers.ResolveServiceHelper.GetService<DralaVan.Modules.TimeCard.ViewModels.CreateBulkHoursViewModel>())
		{
		}
	}
