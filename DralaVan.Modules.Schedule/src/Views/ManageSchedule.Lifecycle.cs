/*
 * Page code-behind for the schedule screen. On appearing, it takes its binding context as the
 * schedule view model and starts that model's and the icon strip model's initialization without
 * awaiting either. On disappearing, it empties the schedule item holder, calls OffVisit on both
 * schedule lists and notifies the view model. It also builds a label template that resolves its
 * style from page, then application, resources.
 */
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Shared.ViewModels;
using Prism.Navigation;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ManageSchedule : ContentPage
	{
		private ManageScheduleViewModel _vm;

		public ManageSchedule()
		{
			InitializeComponent();
			this.Title = DralaVan.Shared.Services.Utilities.TranslationUtility.Instance.GetText("ManageScheduleTitle", "Schedule");
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// The cast throws if the binding context is another type; OnDisappearing uses _vm, so
			// it relies on this having run first.
			_vm = (ManageScheduleViewModel)this.BindingContext;
			_vm.InitAsync(null).FireAndForget();
			_ = FillIconsStackWithItems();
		}

		protected override void OnDisappearing()
		{
			ScheduleItemStackLayoutHolder.IsVisible = false;
			// Count is read once, and index 0 is removed that many times, so three children take
			// three removals and leave the holder empty.
			int count = ScheduleItemStackLayoutHolder.Children.Count;
			if (count > 0)
			{
				for (int i = 0; i < count; i++)
				{
					ScheduleItemStackLayoutHolder.Children.RemoveAt(0);
				}
			}
		
		
			Scheduled.OffVisit();
			UnScheduled.OffVisit();

			ScheduleItemStackLayoutHolder.IsVisible = true;

			_vm.OnDisappearing();
			base.OnDisappearing();
		}

		private async Task FillIconsStackWithItems()
		{
			var iconsViewModel = (IconsItemStackViewModel)IconsItemStackHolder.BindingContext;
			await iconsViewModel.InitAsync(null);
		}

		private DataTemplate CreateCodeNameItemTemplate()
		{
			// A bound item with Code "A1" and Name "Main" renders as "A1 - Main".
			return new DataTemplate(() =>
			{
				var label = new Label();
				if (TryFindResource("Body_Regular", out object style))
				{
					label.Style = (Style)style;
				}

				var formatted = new FormattedString();

				var codeSpan = new Span();
				codeSpan.SetBinding(Span.TextProperty, "Code");
				formatted.Spans.Add(codeSpan);

				formatted.Spans.Add(new Span { Text = " - " });

				var nameSpan = new Span();
				nameSpan.SetBinding(Span.TextProperty, "Name");
				formatted.Spans.Add(nameSpan);

				label.FormattedText = formatted;
				return label;
			});
		}

		private bool TryFindResource(string key, out object value)
		{
			// Page resources win over application resources with the same key.
			if (Resources != null && Resources.TryGetValue(key, out value))
			{
				return true;
			}

			var appResources = Application.Current?.Resources;
			if (appResources != null && appResources.TryGetValue(key, out value))
			{
				return true;
			}

			value = null;
			return false;
		}

	}
}
