/*
 * Builds in code the list cell for one employee: a ViewCell holding a vertical stack with a
 * horizontal row (a circular profile image, then name and number labels) and a separator below it.
 * The labels take their text and automation ids from bindings, so they show data only once the
 * list gives the cell a binding context. Styles and the separator colour are looked up in
 * Application.Current.Resources, so those keys must exist when the method runs.
 */
using FFImageLoading.Transformations;
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.GroupPunch.Views
{
	public partial class ViewPunchDetails : ContentPage
	{
		private sealed partial class EmployeeCellTemplate
		{
			/// <summary>
			/// Each call builds a new, separate cell tree, so no views are shared between rows.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var view = new ViewCell();

				var stackLayout = new StackLayout
				{
					Spacing = 0d
				};

				var employeeRow = new StackLayout
				{
					Padding = new Thickness(24d, 16d),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Orientation = StackOrientation.Horizontal,
					Spacing = 10d,
					VerticalOptions = LayoutOptions.FillAndExpand
				};

				// Downsampling to 48 by 48 matches the requested size, so large photos are decoded
				// small. With RetryCount 0, a failed load shows the error placeholder at once.
				var profileImage = new SvgCachedImage
				{
					Aspect = Aspect.AspectFit,
					AutomationId = "profileImage",
					BitmapOptimizations = true,
					DownsampleHeight = 48d,
					DownsampleToViewSize = true,
					DownsampleWidth = 48d,
					HeightRequest = 48d,
					HorizontalOptions = LayoutOptions.Center,
					RetryCount = 0,
					VerticalOptions = LayoutOptions.Center,
					WidthRequest = 48d
				};
				profileImage.SetValue(CachedImage.ErrorPlaceholderProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("profile_placeholder"));
				profileImage.SetValue(CachedImage.LoadingPlaceholderProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("profile_loading_placeholder"));
				// Source starts as the placeholder image; this method does not bind it to item
				// data.
				profileImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("profile_placeholder"));
				var circleTransformation = new CircleTransformation();
				circleTransformation.BorderHexColor = "#DFE1E5";
				circleTransformation.BorderSize = 15d;
				// The transformation crops the image to a circle with a light border.
				profileImage.Transformations.Add(circleTransformation);
				employeeRow.Children.Add(profileImage);

				var nameAndNumber = new StackLayout
				{
					HorizontalOptions = LayoutOptions.StartAndExpand,
					Orientation = StackOrientation.Vertical,
					Spacing = 0d,
					VerticalOptions = LayoutOptions.CenterAndExpand
				};

				var lblName = new Label();
				lblName.StyleId = "lblName";
				// A name of "Sam" gives the automation id "EmpName Sam".
				lblName.SetBinding(Element.AutomationIdProperty, new Binding("EmployeeName", stringFormat: "EmpName {0}"));
				lblName.Style = (Style)Application.Current.Resources["H4"];
				lblName.SetBinding(Label.TextProperty, new Binding("EmployeeName"));
				lblName.VerticalOptions = LayoutOptions.FillAndExpand;
				nameAndNumber.Children.Add(lblName);

				var lblEmpid = new Label();
				lblEmpid.StyleId = "lblEmpid";
				// The automation id comes from EmployeeUid (42 gives "EmpId 42"), while the
				// visible text shows EmployeeNumber.
				lblEmpid.SetBinding(Element.AutomationIdProperty, new Binding("EmployeeUid", stringFormat: "EmpId {0}"));
				lblEmpid.Style = (Style)Application.Current.Resources["Body_Regular"];
				lblEmpid.SetBinding(Label.TextProperty, new Binding("EmployeeNumber"));
				lblEmpid.VerticalOptions = LayoutOptions.FillAndExpand;
				nameAndNumber.Children.Add(lblEmpid);

				employeeRow.Children.Add(nameAndNumber);
				stackLayout.Children.Add(employeeRow);

				// A one-unit-high, full-width line that separates this row from the next.
				var separatorView = new ContentView
				{
					BackgroundColor = (Color)Application.Current.Resources["Gray100"],
					HeightRequest = 1d,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				stackLayout.Children.Add(separatorView);

				view.View = stackLayout;
				return view;
			}
		}
	}
}
