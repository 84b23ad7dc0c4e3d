/*
 * Sets up the time card details page: after loading its layout, each total control gets an Earning
 * parameter pairing its shown text with a translated label.
 */
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class TimeCardDetails : ContentPage
{
    public TimeCardDetails()
    {
        InitializeComponent();

        base.Title = Translate.Timecards;
        
        // AmountFormatted copies the Text as it stands after InitializeComponent, so later text
        // changes do not reach the parameter.
        SumEarnings.CommandParameter = new Earning { AmountFormatted = SumEarnings?.Text, EarningCodeName = Translate.Earnings };
        SumBreaks.CommandParameter = new Earning { AmountFormatted = SumBreaks?.Text, EarningCodeName = Translate.Breaks };
        HoursWorkedAmountFormatted.CommandParameter = new Earning { AmountFormatted = HoursWorkedAmountFormatted?.Text , EarningCodeName = Translate.TotalHours};

        BottomSheetContainer.Title = "";
    }
}
