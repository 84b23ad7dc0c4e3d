namespace DralaVan.Modules.Schedule.Views;

// The fields and item template loaders the code-built send-request pages use.

public partial class ShiftOpenSendRequestView
{
    private ShiftOpenSendRequestView vwShiftOpenSendRequestView;
}

public partial class ShiftCoverSendRequestView
{
    private ShiftCoverSendRequestView vwShiftSendCover;

    /// <summary>
    /// One labor code of my shift: "code - name".
    /// </summary>
    private sealed class LaborCodeTemplate
    {
        internal ShiftCoverSendRequestView root;

        internal object LoadDataTemplate() => LaborCodeLabel();
    }

    /// <summary>
    /// One employee asked to cover the shift.
    /// </summary>
    private sealed class SelectedEmployeeTemplate
    {
        internal ShiftCoverSendRequestView root;

        internal object LoadDataTemplate()
        {
            var label = new Label { Padding = new Thickness(16, 6) };
            label.SetBinding(Label.TextProperty, "EmployeeName");
            return label;
        }
    }

    internal static Label LaborCodeLabel()
    {
        var label = new Label();
        label.SetBinding(Label.TextProperty, new MultiBinding
        {
            StringFormat = "{0} - {1}",
            Bindings = { new Binding("Code"), new Binding("Name") }
        });
        return label;
    }
}

public partial class ShiftTradeSendRequestView
{
    private sealed partial class ShiftRowTemplate
    {
        internal object[] parentValues;
        internal ShiftTradeSendRequestView root;

        /// <summary>
        /// One labor code of a selected shift.
        /// </summary>
        internal sealed class LaborCodeRowTemplate
        {
            internal object[] parentValues;
            internal ShiftTradeSendRequestView root;

            internal object LoadDataTemplate() => ShiftCoverSendRequestView.LaborCodeLabel();
        }
    }

    /// <summary>
    /// One labor code of my shift.
    /// </summary>
    private sealed class LaborCodeItemTemplate
    {
        internal object[] parentValues;
        internal ShiftTradeSendRequestView root;

        internal object LoadDataTemplate() => new ShiftRowTemplate.LaborCodeRowTemplate { parentValues = parentValues, root = root }.LoadDataTemplate();
    }

    /// <summary>
    /// One shift chosen to trade with.
    /// </summary>
    private sealed class SelectedShiftItemTemplate
    {
        internal object[] parentValues;
        internal ShiftTradeSendRequestView root;

        internal object LoadDataTemplate() => new ShiftRowTemplate { parentValues = parentValues, root = root }.LoadDataTemplate();
    }
}
