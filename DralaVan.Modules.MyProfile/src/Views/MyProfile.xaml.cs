/*
 * Builds the employee profile page in code and binds every control to the MyProfileViewModel
 * passed to the constructor, then runs its load step each time the page appears.
 */
using FFImageLoading.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.MyProfile.ViewModels;

namespace DralaVan.Modules.MyProfile.Views;

public partial class MyProfileView : ContentPage
{
    public MyProfileView(MyProfileViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        // Appearing fires on every showing, not just the first, so OnAppearingAsync reruns
        // whenever the user returns to this page.
        Appearing += async (_, _) => await viewModel.OnAppearingAsync();
    }

    /// <summary>
    /// Builds the page in code; all bindings resolve against MyProfileViewModel via BindingContext,
    /// so renaming a bound property silently breaks its binding.
    /// </summary>
    private void InitializeComponent()
    {
        // Skills
        var skillsHeader = new Label { Text = "Skills" };
        skillsHeader.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.IsSkillsWorkflowEnabled));

        var skillsDivider = new BoxView { HeightRequest = 1 };
        skillsDivider.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.IsSkillsWorkflowEnabled));

        var skillsPendingButton = CreatePendingButton(nameof(MyProfileViewModel.IsSkillsWorkflowEnabled), "Skills");

        // Empty state
        var emptyState = new ContentView { IsVisible = false };
        emptyState.Triggers.Add(new DataTrigger(typeof(ContentView))
        {
            Binding = new Binding(nameof(MyProfileViewModel.HasMyData)),
            Value = false,
            Setters = { new Setter { Property = IsVisibleProperty, Value = true } }
        });
        var refreshHost = new ContentView();
        refreshHost.SetBinding(BindingContextProperty, nameof(MyProfileViewModel.RefreshObj));
        emptyState.Content = refreshHost;

        var profileContent = new VerticalStackLayout();
        profileContent.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.HasMyData));

        // Pending changes
        var infoPendingWarning = new Label();
        infoPendingWarning.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.IsPendingEmployeeInfo));
        infoPendingWarning.SetBinding(Label.TextProperty, nameof(MyProfileViewModel.InfoPendingWarning));

        var personalInfoPendingButton = CreatePendingButton(nameof(MyProfileViewModel.IsPendingPersonalInfo), "PersonalInfo");
        var personalContactPendingButton = CreatePendingButton(nameof(MyProfileViewModel.IsPendingPersonalContactInfo), "PersonalContactInfo");
        var workContactPendingButton = CreatePendingButton(nameof(MyProfileViewModel.IsPendingWorkContactInfo), "WorkContactInfo");

        // Photo
        var profilePicture = new CachedImage { HeightRequest = 96, WidthRequest = 96 };
        profilePicture.SetBinding(CachedImage.ErrorCommandProperty, nameof(MyProfileViewModel.PhotoErrorCommand));
        profilePicture.SetBinding(CachedImage.SourceProperty, nameof(MyProfileViewModel.ProfilePictureUrl));

        var profileImageHost = new ContentView();
        profileImageHost.SetBinding(ContentView.ContentProperty, nameof(MyProfileViewModel.ProfileImage2));

        var profilePicture2 = new CachedImage { HeightRequest = 96, WidthRequest = 96 };
        profilePicture2.SetBinding(CachedImage.SourceProperty, nameof(MyProfileViewModel.ProfilePictureUrl2));

        var editPhotoButton = new Button { Text = "Edit photo" };
        editPhotoButton.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.HasEmployeeProfilePictureEdit));
        editPhotoButton.SetBinding(Button.CommandProperty, nameof(MyProfileViewModel.EditProfilePhotoCommand));

        // Personal info
        var personalPendingLabel = new Label { Text = "Pending" };
        personalPendingLabel.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.IsPendingPersonalInfo));

        var nameLabel = new Label();
        nameLabel.SetBinding(Label.TextProperty, nameof(MyProfileViewModel.MyName));

        var jobTitleLabel = new Label();
        jobTitleLabel.SetBinding(Label.TextProperty, nameof(MyProfileViewModel.JobTitle));

        var employedSinceLabel = new Label();
        employedSinceLabel.SetBinding(Label.TextProperty, nameof(MyProfileViewModel.EmployedSince));

        var editPersonalInfoButton = new Button { Text = "Edit" };
        editPersonalInfoButton.SetBinding(Button.CommandProperty, nameof(MyProfileViewModel.EditPersonalInfoCommand));
        editPersonalInfoButton.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.IsEditEmployeeInfoAllowed));
        editPersonalInfoButton.SetBinding(IsEnabledProperty, nameof(MyProfileViewModel.HasInitiatePersonalWorkflow));

        // Contact info
        var contactPendingLabel = new Label { Text = "Pending" };
        contactPendingLabel.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.IsPendingContactInfo));

        var homeEmailLabel = new Label();
        homeEmailLabel.SetBinding(Label.TextProperty, nameof(MyProfileViewModel.HomeEmail));

        var workEmailLabel = new Label();
        workEmailLabel.SetBinding(Label.TextProperty, nameof(MyProfileViewModel.WorkEmail));
        var mobilePhoneLabel = new Label();
        mobilePhoneLabel.SetBinding(Label.TextProperty, nameof(MyProfileViewModel.MobilePhone));
        var addressLabel = new Label();
        addressLabel.SetBinding(Label.TextProperty, nameof(MyProfileViewModel.Address));
        var editContactButton = new Button { Text = "Edit contact" };
        editContactButton.SetBinding(Button.CommandProperty, nameof(MyProfileViewModel.EditContactCommand));
        editContactButton.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.IsEditContactAllowed));

        // Other sections
        var emergencyContactsButton = new Button { Text = "Emergency contacts" };
        emergencyContactsButton.SetBinding(Button.CommandProperty, nameof(MyProfileViewModel.EmergencyContactsCommand));
        emergencyContactsButton.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.HasEmergencyContacts));
        var immunizationButton = new Button { Text = "Immunization records" };
        immunizationButton.SetBinding(Button.CommandProperty, nameof(MyProfileViewModel.ImmunizationRecordsCommand));
        immunizationButton.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.HasImmunization));
        var pointsButton = new Button();
        pointsButton.SetBinding(Button.TextProperty, new Binding(nameof(MyProfileViewModel.PointsBalance), stringFormat: "Points balance: {0}"));
        pointsButton.SetBinding(Button.CommandProperty, nameof(MyProfileViewModel.PointsBalanceDetailsCommand));
        pointsButton.SetBinding(IsVisibleProperty, nameof(MyProfileViewModel.HasPoints));

        profileContent.Add(infoPendingWarning);
        profileContent.Add(personalInfoPendingButton);
        profileContent.Add(personalContactPendingButton);
        profileContent.Add(workContactPendingButton);
        profileContent.Add(profilePicture);
        profileContent.Add(profileImageHost);
        profileContent.Add(profilePicture2);
        profileContent.Add(editPhotoButton);
        profileContent.Add(personalPendingLabel);
        profileContent.Add(nameLabel);
        profileContent.Add(jobTitleLabel);
        profileContent.Add(employedSinceLabel);
        profileContent.Add(editPersonalInfoButton);
        profileContent.Add(contactPendingLabel);
        profileContent.Add(homeEmailLabel);
        profileContent.Add(workEmailLabel);
        profileContent.Add(mobilePhoneLabel);
        profileContent.Add(addressLabel);
        profileContent.Add(editContactButton);
        profileContent.Add(emergencyContactsButton);
        profileContent.Add(immunizationButton);
        profileContent.Add(pointsButton);
        profileContent.Add(skillsHeader);
        profileContent.Add(skillsDivider);
        profileContent.Add(skillsPendingButton);

        var root = new VerticalStackLayout();
        root.Add(emptyState);
        root.Add(profileContent);

        Content = new ScrollView { Content = root };
    }

    private static Button CreatePendingButton(string visibilityPath, string section)
    {
        // CommandParameter carries the section name to ViewPendingCommand, so one shared command
        // serves every pending section.
        var button = new Button { Text = "View pending", CommandParameter = section };
        // The caller picks which view model flag shows this button, so each section hides its
        // button independently.
        button.SetBinding(IsVisibleProperty, visibilityPath);
        button.SetBinding(Button.CommandProperty, nameof(MyProfileViewModel.ViewPendingCommand));
        return button;
    }
}
