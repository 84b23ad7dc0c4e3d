namespace DralaVan.Modules.MyProfile.Views;

using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.MyProfile.Models.Immunization;
using DralaVan.Modules.MyProfile.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Extensions;
using System.Diagnostics;
using System.Text.RegularExpressions;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EditImmunization : ContentPage
{
    public EditImmunization(EditImmunizationViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        // This is the page's Focused event. The handler does nothing unless the sender is an
        // Editor.
        this.Focused += ImmunizationPage_Focused;

        // Wire up radio button changed events to clear error messages
        VaccinationDateNA.CheckedChanged += OnVaccinationDateNA_CheckedChanged;
        // Each not-applicable radio button clears its own date error on every change, whether it
        // becomes checked or unchecked.
        BoosterDateNA.CheckedChanged += OnBoosterDateNA_CheckedChanged;
    }

    private void OnVaccinationDateNA_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        // The binding context set in the constructor is checked by type, so a replaced context is
        // ignored instead of causing an exception.
        if (BindingContext is EditImmunizationViewModel vm)
        {
            vm.ClearVaccinationDateError();
        }
    }

    private void OnBoosterDateNA_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        if (BindingContext is EditImmunizationViewModel vm)
        {
            vm.ClearBoosterDateError();
        }
    }

    private void ImmunizationPage_Focused(object sender, FocusEventArgs e)
    {
        if (sender is Editor editor)
        {
            int caretIndex = editor.CursorPosition;
            Task.Delay(50);
            editor.CursorPosition = caretIndex;
        }
    }

    private void TorlemexEntry1_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Fires only when the text has exactly 4 characters and differs from the old value. It
        // covers growing to 4 from null or a shorter text, and shrinking to 4 from a longer one.
        if (e.NewTextValue != null && e.NewTextValue.Length == 4 && e.NewTextValue != e.OldTextValue)
        {
            // Growing to 4 characters moves the caret to the end of OtherDutyStation and gives
            // that field focus.
            if (e.OldTextValue == null || e.OldTextValue.Length < e.NewTextValue.Length)
            {
                this.OtherDutyStation.CursorPosition = this.OtherDutyStation.Text.Length;
                this.OtherDutyStation.Focus();
            }
            else if (e.OldTextValue.Length > e.NewTextValue.Length)
            {
                // Shrinking to 4 characters refocuses OtherDutyStation without moving its caret
                // first.
                OtherDutyStation.Focus();
                this.OtherDutyStation.FocusOtherDutyStation();
            }
        }
    }

    // Handle focus event
    void TorlemexEntry1_Focused(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.OtherDutyStation.IsTextSelected)
        {
            // The caret is placed at the end, but only when the user has not selected text, so a
            // selection is never collapsed.
            this.OtherDutyStation.CursorPosition = this.TorlemexEntry1.Text.Length;
        }
    }

    // To select the test if this.TorlemexEntry is focused
    void OnEditorClicked()
    {
        this.OtherDutyStation.SelectSearchDutyStationText();
    }

    private void TorlemexEntry2_Focused(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.DateInterview.IsTextSelected)
        {
            this.DateInterview.PositionOnCaretInterview();
        }
    }

    void TorlemexEntry2_TextChanged(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.DateInterview.IsTextSelected)
        {
            this.DateInterview.PositionOnCaretInterview();
        }
    }

    void OnEditorClickInterview()
    {
        this.DateInterview.SelectSearchDutyStationText();
    }

    private void TorlemexEntry3_Focused(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.DateOfAssessment.IsTextSelected)
        {
            // Puts the caret at the end of the existing text when focus arrives without a
            // selection.
            this.DateOfAssessment.CursorPosition = this.DateOfAssessment.Text.Length;
        }
    }

    void TorlemexEntry3_TextChanged(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.DateOfAssessment.IsTextSelected)
        {
            this.DateOfAssessment.PositionOnCaretAssessment();
        }
    }

    void OnEditorClickAssessment()
    {
        this.DateOfAssessment.SelectSearchDutyStationText();
    }

    private void TorlemexEntryIllness_Focused(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.OtherIllness.IsTextSelected)
        {
            this.OtherIllness.CursorPosition = this.TorlemexEntryIllness.Text.Length;
        }
    }

    void TorlemexEntryIllness_TextChanged(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.OtherIllness.IsTextSelected)
        {
            this.OtherIllness.PositionOnCaretIllness();
        }
    }

    void OnEditorClickIllness()
    {
        this.OtherIllness.SelectSearchDutyStationText();
    }

    private void TorlemexEntry6_Focused(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.AddLabPositive.IsTextSelected)
        {
            this.AddLabPositive.CursorPosition = this.AddLabPositive.Text.Length;
        }
    }

    void TorlemexEntry6_TextChanged(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.AddLabPositive.IsTextSelected)
        {
            this.AddLabPositive.PositionOnCaretLab();
        }
    }

    void OnEditorClickLab()
    {
        this.AddLabPositive.SelectSearchDutyStationText();
    }

    private void TorlemexEntryPlan_Focused(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.OtherTreatmentPlan.IsTextSelected)
        {
            this.OtherTreatmentPlan.CursorPosition = this.TorlemexEntryPlan.Text.Length;
        }
    }

    void TorlemexEntryPlan_TextChanged(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.OtherTreatmentPlan.IsTextSelected)
        {
            this.OtherTreatmentPlan.PositionOnCaretPlan();
        }
    }

    void OnEditorClickPlan()
    {
        this.OtherTreatmentPlan.SelectSearchDutyStationText();
    }

    private void TorlemexEntryCheck_Focused(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.OtherTestsBeingCheck.IsTextSelected)
        {
            this.OtherTestsBeingCheck.CursorPosition = this.TorlemexEntryCheck.Text.Length;
        }
    }

    void TorlemexEntryCheck_TextChanged(object sender, FocusEventArgs e)
    {
        // The position of the editor text should be adapted based on the given cursor position
        if (!this.OtherTestsBeingCheck.IsTextSelected)
        {
            this.OtherTestsBeingCheck.PositionOnCaretCheck();
        }
    }

    void OnEditorClickCheck()
    {
        this.OtherTestsBeingCheck.SelectSearchDutyStationText();
    }

    /// <summary>
    /// Forwarded on every toggle, both on and off; the view model works out the new state itself.
    /// </summary>
    private void SwitchPower_Toggled(object sender, ToggledEventArgs e)
    {
        var vm = this.BindingContext as EditImmunizationViewModel;
        if (vm != null)
        {
            vm.OnChangedReleasePowerOfAttorney();
        }
    }

    private async void DeleteImage_Clicked(object sender, EventArgs e)
    {
        // Acts only when a tap gesture passes an ImmunizationDocument as its parameter; any other
        // event args or parameter type leave the page unchanged.
        if (e is TappedEventArgs tappedEventArgs && tappedEventArgs.Parameter is ImmunizationDocument temporaryImmunizationDocumentResult)
        {
            // Nothing is shown or deleted unless the user answers Yes to this prompt.
            var result = await DisplayAlert(Utilities.String_DocumentFileDeleteAlert, Utilities.String_AreYouSure, Utilities.String_Yes, Utilities.String_No);
            if (result)
            {
                // Created before the try block so that the same instance is the one pushed as the
                // modal.
                LoadingPage loadingPage = new LoadingPage();
                bool loadingShown = false;

                try
                {
                    // Mostrar la página de carga
                    await MyNavi.NavigateToModal(loadingPage);
                    loadingShown = true;

                    // Only image documents have their URL rewritten before deletion. Each
                    // occurrence of either loopback prefix is replaced by the literal "https". The
                    // dots in the pattern are unescaped, so they match any character.
                    if (temporaryImmunizationDocumentResult.IsImageFile)
                    {
                        var regex = new Regex("http://127.0.0.1|http://localhost");
                        temporaryImmunizationDocumentResult.FileUrl = regex.Replace(temporaryImmunizationDocumentResult.FileUrl, "https");
                    }

                    // The logo is hidden while the loading modal is still on screen, before the
                    // item is removed from the view model.
                    this.HideLogo();

                    // Eliminar el documento
                    ((EditImmunizationViewModel)BindingContext).DeleteItem(temporaryImmunizationDocumentResult);

                    // Forces a blocking generation-0 collection right after the delete and before
                    // the loading modal is popped.
                    GC.Collect(0, GCCollectionMode.Forced, true);

                    // Reached only when every step above completes without throwing.
                    loadingShown = false;
                    await MyNavi.PopModal();
                }
                catch (Exception ex)
                {
                    // Manejar cualquier error
                    Debug.WriteLine(ex.StackTrace);
                    if (loadingShown)
                    {
                        try
                        {
                            await MyNavi.PopModal();
                        }
                        catch (Exception popEx)
                        {
                            Debug.WriteLine(popEx.StackTrace);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Both checks run on every change, in this order: document selection first, then the COVID
    /// test date. The binding context is expected to be an EditImmunizationViewModel here.
    /// </summary>
    private async void FrameReorderCollection_CheckChanged(object sender, EventArgs e)
    {
        var vm = this.BindingContext as EditImmunizationViewModel;
        // Awaited so the test-date validation never starts before the selection check finishes.
        await vm.CheckIfHasDocumentSelected();
        await vm.ValidateCovidTestDate();
    }
}
