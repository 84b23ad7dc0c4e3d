/*
 * Builds the group-creation page in code rather than markup, with a new CreateGroupViewModel as
 * its binding context. The constructor sets that context, adds two font-size resources if they are
 * missing, and then assigns the built layout as the page content. The layout is a fixed header row
 * above a scrolling form. Most controls bind by property path to the view model or to its
 * CurrentGroup. Entry and editor events are forwarded to view-model commands through
 * ExecuteCommand, which runs a command only when it exists and allows execution.
 */
using System.Windows.Input;
using DralaVan.Modules.CompanyEngagement.Helpers;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.Utils;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class CreateGroup : ContentPage
{
    public CreateGroup()
    {
        InitializeComponent();
        // The context is set before the layout is built, so the controls inherit it once they
        // become Content and their bindings resolve against this view model.
        BindingContext = new CreateGroupViewModel();

        // ResourceDictionary.Add throws on a duplicate key, so each resource is added only when it
        // is absent.
        if (!this.Resources.ContainsKey("Small"))
        {
            this.Resources.Add("Small", FontSize.Size.FontSizeSmall());
        }

        if (!this.Resources.ContainsKey("Caption"))
        {
            this.Resources.Add("Caption", FontSize.Size.FontSizeCaption());
        }

        Content = CreateLayout();
    }

    /// <summary>
    /// This is null if BindingContext is replaced with another type; the event handlers use ?. so
    /// they then do nothing.
    /// </summary>
    private CreateGroupViewModel ViewModel => BindingContext as CreateGroupViewModel;

    private View CreateLayout()
    {
        var backButton = new Button();
        backButton.SetBinding(Button.CommandProperty, nameof(CreateGroupViewModel.GoBackCommand));

        var titleLabel = new Label();
        titleLabel.SetBinding(Label.TextProperty, nameof(CreateGroupViewModel.Title));

        var saveButton = new Button();
        saveButton.SetBinding(VisualElement.IsEnabledProperty, nameof(CreateGroupViewModel.IsEnabledSaveGroup));
        saveButton.SetBinding(Button.TextProperty, nameof(CreateGroupViewModel.SaveGroupText));
        saveButton.SetBinding(Button.CommandProperty, nameof(CreateGroupViewModel.EditAndSaveCommand));

        // The title column is Star, so it takes whatever width the auto-sized back and save
        // buttons leave.
        var header = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Auto }
            }
        };
        header.Add(backButton, 0, 0);
        header.Add(titleLabel, 1, 0);
        header.Add(saveButton, 2, 0);

        var pictureFrame = new Border();
        // This trigger and the image's visibility binding read the same flag, so exactly one of
        // frame and image shows: when the flag is true, the image is visible and the frame is
        // hidden; otherwise the frame shows.
        var pictureTrigger = new DataTrigger(typeof(Border))
        {
            Binding = new Binding("CurrentGroup.IsGroupPictureAvailable"),
            Value = true
        };
        pictureTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
        pictureFrame.Triggers.Add(pictureTrigger);

        var groupImage = new Image();
        groupImage.SetBinding(VisualElement.IsVisibleProperty, "CurrentGroup.IsGroupPictureAvailable");
        groupImage.SetBinding(Image.SourceProperty, "CurrentGroup.PhotoUrl");

        var addPictureButton = new Button();
        addPictureButton.SetBinding(Button.TextProperty, nameof(CreateGroupViewModel.GroupPictureName));
        addPictureButton.SetBinding(Button.CommandProperty, nameof(CreateGroupViewModel.AddGroupPictureCommand));

        var nameEntry = new Entry { Placeholder = TextHelper.GetText("GroupName") };
        nameEntry.SetBinding(Entry.TextProperty, "CurrentGroup.Name");
        // ViewModel is read each time the event fires, not when the handler is attached.
        nameEntry.Unfocused += (sender, e) => ExecuteCommand(ViewModel?.GroupNameUnFocusedCommand);
        // TextChanged fires on every change of Text, including values pushed from
        // CurrentGroup.Name through the binding, not only on typing.
        nameEntry.TextChanged += (sender, e) => ExecuteCommand(ViewModel?.GroupNameTextChangedCommand);

        var errorLabel = new Label();
        errorLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(CreateGroupViewModel.IsErrorVisible));
        errorLabel.SetBinding(Label.TextProperty, nameof(CreateGroupViewModel.ErrorCheckText));

        var nameCounterLabel = new Label();
        nameCounterLabel.SetBinding(Label.TextProperty, nameof(CreateGroupViewModel.TextCounter));

        var descriptionEditor = new Editor { Placeholder = TextHelper.GetText("Description") };
        descriptionEditor.SetBinding(Editor.TextProperty, "CurrentGroup.Description");
        descriptionEditor.TextChanged += (sender, e) => ExecuteCommand(ViewModel?.DescriptionTextChangedCommand);

        var descriptionCounterLabel = new Label();
        descriptionCounterLabel.SetBinding(Label.TextProperty, nameof(CreateGroupViewModel.TextCounterDescription));

        var rulesEditor = new Editor { Placeholder = TextHelper.GetText("Rules") };
        rulesEditor.SetBinding(Editor.TextProperty, "CurrentGroup.Rules");
        rulesEditor.TextChanged += (sender, e) => ExecuteCommand(ViewModel?.RulesTextChangedCommand);

        var rulesCounterLabel = new Label();
        rulesCounterLabel.SetBinding(Label.TextProperty, nameof(CreateGroupViewModel.TextCounterRules));

        // Both options bind the same command through tap recognizers and pass no command
        // parameter.
        var firstMembershipOption = new RadioButton();
        var firstMembershipTap = new TapGestureRecognizer();
        firstMembershipTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(CreateGroupViewModel.MembershipRadioBtnCommand));
        firstMembershipOption.GestureRecognizers.Add(firstMembershipTap);

        var secondMembershipOption = new RadioButton();
        var secondMembershipTap = new TapGestureRecognizer();
        secondMembershipTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(CreateGroupViewModel.MembershipRadioBtnCommand));
        secondMembershipOption.GestureRecognizers.Add(secondMembershipTap);

        // Every row comes from LoadDataTemplate of a single PermissionRowTemplate instance, which
        // is given this page's name scope.
        var permissionList = new CollectionView { ItemTemplate = new DataTemplate(new PermissionRowTemplate { pageNameScope = Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) }.LoadDataTemplate) };
        permissionList.SetBinding(ItemsView.ItemsSourceProperty, nameof(CreateGroupViewModel.PermissionList));

        var form = new VerticalStackLayout
        {
            Children =
            {
                pictureFrame,
                groupImage,
                addPictureButton,
                nameEntry,
                errorLabel,
                nameCounterLabel,
                descriptionEditor,
                descriptionCounterLabel,
                rulesEditor,
                rulesCounterLabel,
                firstMembershipOption,
                secondMembershipOption,
                permissionList
            }
        };

        // The header row sizes to its content, and the form fills the remaining height inside a
        // ScrollView, so the header stays in place while the form scrolls.
        var page = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Star }
            }
        };
        page.Add(header, 0, 0);
        page.Add(new ScrollView { Content = form }, 0, 1);

        return page;
    }

    /// <summary>
    /// Passes null as the parameter to both CanExecute and Execute. A null command, or one whose
    /// CanExecute returns false, is skipped silently.
    /// </summary>
    private static void ExecuteCommand(ICommand command)
    {
        if (command != null && command.CanExecute(null))
        {
            command.Execute(null);
        }
    }
}
