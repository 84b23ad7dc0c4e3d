/*
 * Code-behind for a mileage expense page that binds to ExpenseMileageEntryViewModel and reruns its
 * Initialize on navigation unless the view model opts out. The two odometer entry handlers read
 * both reading fields and either pass the start and end text to OdometerReadingValueChanged or
 * reset DistanceMiles to zero. The direct distance entry handler passes its text, with the view
 * model's DistanceUnit, to CaluclateDistanceInMiles. Each handler re-reads the view model from
 * BindingContext and reports exceptions to the logger instead of letting them escape.
 */
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Logging;

namespace DralaVan.Modules.Expense.Views;

public partial class ExpenseMileageEntry : ContentPage
{
    ExpenseMileageEntryViewModel _vm;
    readonly ILogger _logger;

    public ExpenseMileageEntry(ExpenseMileageEntryViewModel vm, ILogger logger)
    {
        InitializeComponent();

        BindingContext = vm;

        this._logger = logger;
        this._vm = vm;
        // The view model gets the page's MileageMaps element, which InitializeComponent must
        // already have created.
        vm.MileageMap = MileageMaps;
    }

    protected async override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        // When DoNotRefreshOnBackNavigation is set, the view model's current state is kept rather
        // than reloaded by Initialize.
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            await _vm.Initialize();
        }
    }

    private bool AlreadyInitialized
    {
        get; set;
    }

    protected override void OnAppearing()
    {
        if (!AlreadyInitialized)
        {
            AlreadyInitialized = true;

        }
    }

    private void OdometerStartReadingEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {
            // Re-reading BindingContext keeps _vm pointing at whatever view model the page is
            // bound to now. Any edit to a reading clears ManualRoundTrip.
            _vm = (ExpenseMileageEntryViewModel)BindingContext;
            _vm.ManualRoundTrip = false;

            if (e.NewTextValue != null && e.NewTextValue != string.Empty && e.NewTextValue.Length > 0)
            {
                _vm.OdometerDistanceValue = true;

                // Both readings are parsed when this one holds a decimal point or the end field
                // has non-blank text. For example, start "120.5" with end "130" passes "120.5" and
                // "130". Start "120.5" with an empty end fails to parse the end, so the error flag
                // is cleared and the distance is zero.
                if (e.NewTextValue.Contains(".") || (!string.IsNullOrWhiteSpace(OdometerEndReadingEntry.Text)))
                {
                    decimal startDistance;
                    bool IsStartDistance = decimal.TryParse(e.NewTextValue, out startDistance);

                    decimal endDistance;
                    bool IsEndDistance = decimal.TryParse(OdometerEndReadingEntry.Text, out endDistance);

                    // A zero or unparseable reading on either side counts as incomplete, not as an
                    // error.
                    if (IsStartDistance && startDistance != 0 && IsEndDistance && endDistance != 0)
                    {
                        _vm.OdometerReadingValueChanged(startDistance.ToString(), endDistance.ToString());
                    }
                    else
                    {
                        _vm.IsOdometerErrorText = false;
                        _vm.DistanceMiles = 0;
                    }
                }
                else if (OdometerEndReadingEntry.Text != null && OdometerEndReadingEntry.Text != string.Empty)
                {
                    _vm.OdometerReadingValueChanged(e.NewTextValue.ToString(), OdometerEndReadingEntry.Text.ToString());
                }
                else
                {
                    _vm.DistanceMiles = 0;
                }

            }
            else
            {
                // Clearing the field zeroes the distance and hides the odometer error.
                _vm.DistanceMiles = 0;

                _vm.IsOdometerErrorText = false;
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }

    }

    private void OdometerEndReadingEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {
            _vm = (ExpenseMileageEntryViewModel)BindingContext;
            _vm.ManualRoundTrip = false;

            if (e.NewTextValue != null && e.NewTextValue != string.Empty && e.NewTextValue.Length > 0)
            {
                _vm.OdometerDistanceValue = true;

                if (e.NewTextValue.Contains(".") || (!string.IsNullOrWhiteSpace(OdometerStartReadingEntry.Text)))
                {
                    decimal startDistance;
                    bool IsStartDistance = decimal.TryParse(e.NewTextValue, out startDistance); 

                    decimal endDistance;
                    bool IsEndDistance = decimal.TryParse(OdometerStartReadingEntry.Text, out endDistance);

                    if (IsStartDistance && endDistance != 0 && IsEndDistance && startDistance != 0)
                    {
                        _vm.OdometerReadingValueChanged(endDistance.ToString(), startDistance.ToString());
                    }
                    else
                    {
                        _vm.IsOdometerErrorText = false;
                        _vm.DistanceMiles = 0;
                    }
                }
                else if (OdometerStartReadingEntry.Text != null && OdometerStartReadingEntry.Text != string.Empty)
                {
                    _vm.OdometerReadingValueChanged(OdometerStartReadingEntry.Text.ToString(), e.NewTextValue.ToString());
                }
                else
                {
                    _vm.DistanceMiles = 0;
                }

            }
            else
            {
                _vm.DistanceMiles = 0;

                _vm.IsOdometerErrorText = false;
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }

    }

    private void DistanceEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {
            _vm = (ExpenseMileageEntryViewModel)BindingContext;

            if (e.NewTextValue != null && e.NewTextValue != string.Empty && e.NewTextValue.Length > 0)
            {

                // Text with a decimal point is round-tripped through decimal, so an unparseable
                // value such as "1.2.3" is sent as "0". Text without a point is passed unchanged.
                if (e.NewTextValue.Contains("."))
                {
                    decimal convertedDistance;
                    decimal.TryParse(e.NewTextValue, out convertedDistance);

                    _vm.CaluclateDistanceInMiles(convertedDistance.ToString(), _vm.DistanceUnit);
                }
                else
                {
                    _vm.CaluclateDistanceInMiles(e.NewTextValue, _vm.DistanceUnit);
                }
                // OdometerDistanceValue is set only after the distance has been calculated without
                // throwing.
                _vm.OdometerDistanceValue = true;

            }
            else
            {
                _vm.DistanceMiles = 0;
            }
        }
        catch (Exception ex)
        {
            // Logging the exception instead of rethrowing it means a failed calculation leaves the
            // typed text in place and does not crash the page.
            _logger.ReportException(ex);
        }

    }
}
