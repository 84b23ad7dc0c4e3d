/*
 * Sizes the page's activity-indicator and no-results layouts to fill the space left below its
 * header sections. The constructor binds the page to VendorObject and seeds the search box from
 * it. It hooks six layouts' SizeChanged to OnSizeChanged, then runs the sizing once. The height
 * calculation awaits a platform status-bar height, which is zero on Android.
 */
using System.Globalization;
using FFImageLoading.Maui;
using DralaVan.Modules.Expense.Extensions;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class ExpenseVendors : ContentPage
{
	public ExpenseVendors()
	{
		InitializeComponent();
		
		BindingContext = VendorObject;
		m_txtSearchBox.Text = VendorObject.searchQuery;

		m_slDashboard.SizeChanged += OnSizeChanged;
		m_slActivityIndicator.SizeChanged += OnSizeChanged;
        m_slTopGroup.SizeChanged += OnSizeChanged;
        m_grdSearchBarLayout.SizeChanged += OnSizeChanged;
        m_slProgressBarLayout.SizeChanged += OnSizeChanged;
        m_slNoResultsLayout.SizeChanged += OnSizeChanged;

        UpdateRequestHeight();
	}
    /// <summary>
    /// The width guard stops recalculation when the activity indicator's requested width already
    /// equals the dashboard's width after rounding to whole units. On iPad the page width is used
    /// instead, so there the guard may keep passing.
    /// </summary>
    private async void UpdateRequestHeight()
    {
        //only setting a request height of stack layout to avoid flake results
        if (Convert.ToInt32(m_slActivityIndicator.WidthRequest) != Convert.ToInt32(m_slDashboard.Width))
        {
            var appWidth = AlertViewExtensions.IsiPad ? Convert.ToInt32(this.Width) : Convert.ToInt32(m_slDashboard.Width);
            m_slActivityIndicator.WidthRequest = appWidth;

            var appHeight = App.Current.MainPage.Height;
            var topGroupHeight = m_slTopGroup.Height;
            var searchBarHeight = m_grdSearchBarLayout.Height;
            var progressBarHeight = m_slProgressBarLayout.Height;
            var statusBarHeight = await GetStatusBarHeight_iOS();

            // Worked example: a page height of 800, with sections of 100, 50 and 10 and a status
            // bar of 20, gives 620. The no-results layout is then 560.
            double activityIndicatorHeight = appHeight - (topGroupHeight + searchBarHeight + progressBarHeight + statusBarHeight);
            m_slActivityIndicator.HeightRequest = activityIndicatorHeight;
            
            // No search results
            m_slNoResultsLayout.WidthRequest = appWidth;
            m_slNoResultsLayout.HeightRequest = activityIndicatorHeight - 60;
        }
    }

    async Task<int> GetStatusBarHeight_iOS()
    {
        if (!Microsoft.Maui.Controls.Device.RuntimePlatform.Equals(Microsoft.Maui.Controls.Device.Android))
            return await StatusBar_IosHelper.GetStatusBarHeight();
        else
            return 0;
    }
}

/// <summary>
/// Negates a boolean in both directions, so value must be a boxed bool or the cast throws.
/// </summary>
public class SwitchBool : IValueConverter
{
    public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return !(bool)value;
    }

    public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return !(bool)value;
    }
}
