/*
 * Turns taps on five summary tiles into view-model navigation commands. The constructor attaches
 * one TapGestureRecognizer to each tile, and each tile has its own handler. All the handlers share
 * the view model's IsNavigating flag as a guard. A tap that arrives while the flag is set does
 * nothing; otherwise the flag is set, the tile's command runs, and the flag is cleared once
 * Execute returns.
 */
namespace DralaVan.Modules.ManageEmployees.Views;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ManageEmployeeSummary : ContentView
{
    #region =============================== Constants And Properties

    #endregion

    #region=============================== Lifecycle

    public ManageEmployeeSummary()
    {
        // This must run first, because the named tiles used below are assigned while the XAML
        // loads and would otherwise still be unset.
        InitializeComponent();


        // Each tile gets its own recognizer instance; the hours tile leads to time entry.
        var tapGestureRecognizer = new TapGestureRecognizer();
        tapGestureRecognizer.Tapped += GestureRecognizer_Tapped;
        HoursContainer.GestureRecognizers.Add(tapGestureRecognizer);

        var tapTimeCardsRecognizer = new TapGestureRecognizer();
        tapTimeCardsRecognizer.Tapped += GestureRecognizerUnApproved_Tapped;
        TimeCardsView.GestureRecognizers.Add(tapTimeCardsRecognizer);

        var tapOverTimeHoursRecognizer = new TapGestureRecognizer();
        tapOverTimeHoursRecognizer.Tapped += GestureRecognizerOvertime_Tapped;
        OverTimeHoursView.GestureRecognizers.Add(tapOverTimeHoursRecognizer);

        var tapAbsentRecognizer = new TapGestureRecognizer();
        tapAbsentRecognizer.Tapped += GestureRecognizerAbsent_Tapped;
        AbsentView.GestureRecognizers.Add(tapAbsentRecognizer);

        var tapUnpaidLeaveRecognizer = new TapGestureRecognizer();
        tapUnpaidLeaveRecognizer.Tapped += GestureRecognizerUnPaidLeave_Tapped;
        UnpaidLeaveView.GestureRecognizers.Add(tapUnpaidLeaveRecognizer);
    }

    #endregion

    #region=============================== Methods and Events
    private async void GestureRecognizer_Tapped(object? sender, TappedEventArgs e)
    {
        // Drops the tap if another tile's handler has already raised the shared flag.
        if(ViewModel.IsNavigating)
            return;
        ViewModel.IsNavigating = true;

        // Execute is passed no parameter, and the flag is reset as soon as it returns.
        ViewModel.GoToTimeEntryCommand.Execute(null);

        ViewModel.IsNavigating = false;
    }

    private async void GestureRecognizerUnApproved_Tapped(object? sender, TappedEventArgs e)
    {
        if(ViewModel.IsNavigating)
            return;
        ViewModel.IsNavigating = true;

        ViewModel.GoToTimeCardsCommand.Execute(null);

        ViewModel.IsNavigating = false;
    }
    private async void GestureRecognizerOvertime_Tapped(object? sender, TappedEventArgs e)
    {
        if(ViewModel.IsNavigating)
            return;
        ViewModel.IsNavigating = true;

        ViewModel.GoToOvertimeHoursCommand.Execute(null);

        ViewModel.IsNavigating = false;
    }
    private async void GestureRecognizerAbsent_Tapped(object? sender, TappedEventArgs e)
    {
        if(ViewModel.IsNavigating)
            return;
        ViewModel.IsNavigating = true;

        ViewModel.GoToAbsencesCommand.Execute(null);

        ViewModel.IsNavigating = false;
    }
    private async void GestureRecognizerUnPaidLeave_Tapped(object? sender, TappedEventArgs e)
    {
        if(ViewModel.IsNavigating)
            return;
        ViewModel.IsNavigating = true;

        // This is the same guard pattern as the other tiles, here for the unpaid leave tile.
        ViewModel.GoToUnpaidLeavesCommand.Execute(null);

        ViewModel.IsNavigating = false;
    }

    #endregion
}
