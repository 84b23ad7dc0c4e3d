using Microsoft.Maui.Controls.Internals;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOff
{
    // Read by the benefit rows (source: the page named "vwTimeOff").
    public GridLength PolicyColumnWidth => ShowUsedHours ? new GridLength(1, GridUnitType.Star) : GridLength.Star;

    public GridLength UsedHoursColumnWidth => ShowUsedHours ? new GridLength(1, GridUnitType.Star) : new GridLength(0);

    public bool ShowUsedHours => true;

    private object LoadBenefitTemplate()
    {
        var pageScope = new NameScope();
        ((INameScope)pageScope).RegisterName("vwTimeOff", this);
        return new BenefitRowTemplate { _scope0 = pageScope, parentValues = new object[] { this } }.LoadDataTemplate();
    }

    private sealed partial class BenefitRowTemplate
    {
        // The page scopes and parents the benefit row template looks through.
        internal INameScope _scope0, _scope7, _scope20, _scope53, _scope113, _scope117, _scope127;
        internal object[] parentValues = Array.Empty<object>();
    }
}
