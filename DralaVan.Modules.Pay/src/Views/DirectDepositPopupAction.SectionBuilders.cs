/*
 * Builds the popup's alternative action sections in code, each a vertical stack of labels and
 * buttons whose text, commands and visibility come from bindings to
 * DirectDepositPopupActionViewModel properties. The methods are static and set no binding source,
 * so every path resolves against the BindingContext a section inherits once it is added to a
 * parent. One boolean per section, bound to IsVisible, lets the view model's flags choose which
 * sections appear. Every section ends with a button wired to ClosePopupCommand.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class DirectDepositPopupAction : ContentPage
{
    #region Private Methods
    /// <summary>
    /// The section shows while HasAllocateAllPay is true, and its label also needs
    /// IsPrimaryNetAccount, so with HasAllocateAllPay true and IsPrimaryNetAccount false only the
    /// two buttons appear.
    /// </summary>
    private static View InitBindingForPrimaryNet()
    {
        var section = new VerticalStackLayout();
        section.SetBinding(IsVisibleProperty, nameof(DirectDepositPopupActionViewModel.HasAllocateAllPay));

        var content = new Label();
        content.SetBinding(IsVisibleProperty, nameof(DirectDepositPopupActionViewModel.IsPrimaryNetAccount));
        content.SetBinding(Label.TextProperty, nameof(DirectDepositPopupActionViewModel.DeactivateAlertContent));

        var confirmButton = new Button();
        // The "." path binds the parameter to the binding context itself, so the command receives
        // the object the section is bound to rather than a separate value.
        confirmButton.SetBinding(Button.CommandParameterProperty, ".");
        confirmButton.SetBinding(Button.CommandProperty, nameof(DirectDepositPopupActionViewModel.DeactivateOrDeleteDirectDepositCommand));

        var closeButton = new Button();
        closeButton.SetBinding(Button.CommandProperty, nameof(DirectDepositPopupActionViewModel.ClosePopupCommand));

        section.Children.Add(content);
        section.Children.Add(confirmButton);
        section.Children.Add(closeButton);
        return section;
    }

    /// <summary>
    /// The section is gated on IsPrimaryNetAccount alone, independent of HasAllocateAllPay, and its
    /// confirm button takes its text from ConfirmDeleteOrDeactivate, so one button carries either
    /// wording.
    /// </summary>
    private static View InitBindingForDeactivateDirectDepositRequest()
    {
        var section = new VerticalStackLayout();
        section.SetBinding(IsVisibleProperty, nameof(DirectDepositPopupActionViewModel.IsPrimaryNetAccount));

        var title = new Label();
        title.SetBinding(Label.TextProperty, nameof(DirectDepositPopupActionViewModel.DeactivateAlertTitle));

        var content = new Label();
        content.SetBinding(Label.TextProperty, nameof(DirectDepositPopupActionViewModel.DeactivateAlertContent));

        var confirmButton = new Button();
        confirmButton.SetBinding(Button.CommandParameterProperty, ".");
        confirmButton.SetBinding(Button.CommandProperty, nameof(DirectDepositPopupActionViewModel.DeactivateOrDeleteDirectDepositCommand));
        confirmButton.SetBinding(Button.TextProperty, nameof(DirectDepositPopupActionViewModel.ConfirmDeleteOrDeactivate));

        var closeButton = new Button();
        closeButton.SetBinding(Button.CommandProperty, nameof(DirectDepositPopupActionViewModel.ClosePopupCommand));

        // Children are added in display order, so the section reads title, content, confirm, close
        // from top to bottom.
        section.Children.Add(title);
        section.Children.Add(content);
        section.Children.Add(confirmButton);
        section.Children.Add(closeButton);
        return section;
    }

    /// <summary>
    /// The section is gated on IsReactivateDDAccount, and its confirm button passes the binding
    /// context to ReactivateDirectDepositCommand the same way the confirm buttons above do.
    /// </summary>
    private static View InitBindingForReactivateDirectDeposit()
    {
        var section = new VerticalStackLayout();
        section.SetBinding(IsVisibleProperty, nameof(DirectDepositPopupActionViewModel.IsReactivateDDAccount));

        var content = new Label();
        content.SetBinding(Label.TextProperty, nameof(DirectDepositPopupActionViewModel.ReactivateDDAccountAlertContent));

        var confirmButton = new Button();
        confirmButton.SetBinding(Button.CommandParameterProperty, ".");
        confirmButton.SetBinding(Button.CommandProperty, nameof(DirectDepositPopupActionViewModel.ReactivateDirectDepositCommand));

        var closeButton = new Button();
        closeButton.SetBinding(Button.CommandProperty, nameof(DirectDepositPopupActionViewModel.ClosePopupCommand));

        section.Children.Add(content);
        section.Children.Add(confirmButton);
        section.Children.Add(closeButton);
        return section;
    }

    private static View InitBindingForPendingRequestPopup()
    {
        var section = new VerticalStackLayout();
        section.SetBinding(IsVisibleProperty, nameof(DirectDepositPopupActionViewModel.IsPendingRequestNoEdit));

        // No CommandParameter is bound here, so ViewPendingRequestCommand runs with a null
        // parameter.
        var viewButton = new Button();
        viewButton.SetBinding(Button.CommandProperty, nameof(DirectDepositPopupActionViewModel.ViewPendingRequestCommand));

        var closeButton = new Button();
        closeButton.SetBinding(Button.CommandProperty, nameof(DirectDepositPopupActionViewModel.ClosePopupCommand));

        section.Children.Add(viewButton);
        section.Children.Add(closeButton);
        return section;
    }

    /// <summary>
    /// The section is gated on HasAllocateAllPay like InitBindingForPrimaryNet, so when that flag
    /// is true both sections are visible in the same parent at once.
    /// </summary>
    private static View InitAutoAllocationPopupAction()
    {
        var section = new VerticalStackLayout();
        section.SetBinding(IsVisibleProperty, nameof(DirectDepositPopupActionViewModel.HasAllocateAllPay));

        var accountNumber = new Label();
        accountNumber.SetBinding(Label.TextProperty, nameof(DirectDepositPopupActionViewModel.PrimaryNetAccountNumber));

        var allocateButton = new Button();
        allocateButton.SetBinding(Button.CommandParameterProperty, ".");
        allocateButton.SetBinding(Button.CommandProperty, nameof(DirectDepositPopupActionViewModel.AllocateAllPayCommand));

        var closeButton = new Button();
        closeButton.SetBinding(Button.CommandProperty, nameof(DirectDepositPopupActionViewModel.ClosePopupCommand));

        section.Children.Add(accountNumber);
        section.Children.Add(allocateButton);
        section.Children.Add(closeButton);
        return section;
    }
    #endregion
}
