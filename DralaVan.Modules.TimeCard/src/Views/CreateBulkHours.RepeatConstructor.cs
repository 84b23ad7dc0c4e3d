namespace DralaVan.Modules.TimeCard.Views;

public partial class CreateBulkHours : ContentPage
	{
		/// <summary>
		/// Page has no parameterless setup beyond XAML; binding context comes elsewhere.
		/// </summary>
		public CreateBulkHours()
		{
			// Must run first so XAML-named controls exist before use.
			InitializeComponent();
		}
	}
