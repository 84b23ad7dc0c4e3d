/*
 * Resolves its view model from a container at construction and, when the page is navigated to,
 * loads the immunization form before copying view-model values into named controls. It subscribes
 * the view model to events on arrival and unsubscribes on departure, so each visit keeps the two
 * calls paired. Picker and switch handlers copy selections back into the view model and derive
 * visibility flags from them. The date handlers set the picker's date and its bounds around
 * showing a popup, and store the chosen date as formatted text.
 */
using System.Threading.Tasks;
using CommunityToolkit.Maui.Extensions;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.MyProfile.Constants;
using DralaVan.Modules.MyProfile.ViewModels;
using DralaVan.Modules.MyProfile.Views;
using DralaVan.Modules.ProfilePhoto.Popups;
using DralaVan.Modules.TasksAndNotifications.Events;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Modules.TasksAndNotifications.Navigation;
using DralaVan.Modules.TasksAndNotifications.Views.Shared;
using DralaVan.Shared.Constants;
namespace DralaVan.Modules.MyProfile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EditImmunization : ContentPage
{
    public EditImmunization()
    {
        InitializeComponent();
        BindingContext = MyProfileContainer.Resolve<EditImmunizationViewModel>();
    }

    public string EmployeeName;

    protected override async void OnNavigatingTo(NavigatingToEventArgs args)
    {
        base.OnNavigatingTo(args);
        if (BindingContext is EditImmunizationViewModel viewModel)
        {
            // The form must finish loading first, because every value read into the controls below
            // comes from the view model after this call.
            await viewModel.LoadImmunizationFormAsync();
            viewModel.SubscribeToEvents();
            await Task.Delay(300);
            // The picture is set only when ProfilePictureUrl is an absolute URI, so nothing
            // escapes this async void method.
            if (Uri.TryCreate(viewModel.ProfilePictureUrl, UriKind.Absolute, out var profilePictureUri))
                ProfilePictureImage.Source = ImageSource.FromUri(profilePictureUri);
            LblEmployeeName.Text = viewModel.EmployeeInfo?.EmployeeName;
            var immuType = viewModel.SelectedImmunizationType;
            // Yields null when the saved type is not in the list, which leaves the picker with no
            // selection.
            var selectedImmunization = viewModel.ImmunizationTypesList.FirstOrDefault(t => t == immuType);
            ImmunizationPicker.SelectedItem = selectedImmunization;
            // The type is shown but locked, so the user cannot switch the record to another type
            // while editing.
            viewModel.IsEdit = false;
            ImmunizationPicker.IsEnabled = false;
        }
    }
    protected override void OnNavigatingFrom(NavigatingFromEventArgs args)
    {
        base.OnNavigatingFrom(args);
        if (this.BindingContext is EditImmunizationViewModel viewModel)
        {
            viewModel.UnsubscribeToEvents();
        }
    }

    private void OnImmunizationTypeChanged(object sender, EventArgs e)
    {
        if (this.BindingContext is EditImmunizationViewModel viewModel)
        {
            if (ImmunizationPicker.SelectedItem != null)
            {
                viewModel.SelectedImmunizationType = ImmunizationPicker.SelectedItem.ToString() ?? "";
                // Matching is exact and case-sensitive: "Vaccination" sets only IsImmunization,
                // "Test Result" sets only IsTestResult, and any other text clears both.
                viewModel.IsImmunization = viewModel.SelectedImmunizationType == "Vaccination" ? true : false;
                viewModel.IsTestResult = viewModel.SelectedImmunizationType == "Test Result" ? true : false;
            }
        }
    }

    private void OnManufacturerTypeChanged(object sender, EventArgs e)
    {
        if (this.BindingContext is EditImmunizationViewModel viewModel)
        {
            if (ManufacturerPicker.SelectedItem != null)
            {
                viewModel.SelectedManufacturerType = ManufacturerPicker.SelectedItem.ToString() ?? "";
                viewModel.IsOtherManufacturer = viewModel.SelectedManufacturerType.Equals("Other") ? true : false;
                // Text typed for another manufacturer is kept only while "Other" stays selected;
                // choosing any other manufacturer clears it.
                viewModel.OtherManufacturerType = viewModel.SelectedManufacturerType.Equals("Other") ? viewModel.OtherManufacturerType : "";
            }
        }
    }

    private void OnSwitchToggled(object sender, ToggledEventArgs e)
    {        
        if (this.BindingContext is EditImmunizationViewModel viewModel)
        {            
            // Turning the switch on hides the first-dose field; when the field is shown, its label
            // gains a leading asterisk.
            viewModel.ShowFirstDoseField = !e.Value;
            viewModel.FirstDoseDateText = viewModel.ShowFirstDoseField ? "*First Dose Date" : "First Dose Date";
        }
    }

    private void OnImmunizationDateTapped(object sender, EventArgs e)
    {
        if (BindingContext is EditImmunizationViewModel viewModel)
        {
            // Seeds the picker from the stored date only when it has none; Convert.ToDateTime
            // gives DateTime.MinValue for a null string and throws FormatException for text it
            // cannot parse.
            if (DatePicker.Date == null)
            {
                DatePicker.Date = Convert.ToDateTime(viewModel.FirstImmunizationDate);
            }
            ImmunizationsPopup.ShowPopup();

            // The allowed range is applied after the popup is shown, using the view model's bounds
            // as strings.
            DatePicker.MinimumDate = Convert.ToDateTime(viewModel.MinAllowedFirstDate);
            DatePicker.MaximumDate = Convert.ToDateTime(viewModel.MaxAllowedFirstDate);           
        }
    }

    private void OnFirstImmunizationDateSelected(object sender, EventArgs e)
    {
        if (sender is DatePicker picker && BindingContext is EditImmunizationViewModel viewModel)
        {
            // The chosen date is formatted and parsed back, so the picker, the entry and the view
            // model all hold the same date, while the view model stores the text rather than a
            // DateTime.
            ImmunizationDateEntry.Text = FormatDate(picker.Date);
            DatePicker.Date = Convert.ToDateTime(ImmunizationDateEntry.Text);
            viewModel.FirstImmunizationDate = ImmunizationDateEntry.Text;
         }
    }
}
