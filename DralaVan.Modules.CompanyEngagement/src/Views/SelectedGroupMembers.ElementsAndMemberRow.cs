using DralaVan.Modules.CompanyEngagement.ViewModels;
using SharedControls = DralaVan.Shared.Controls;

namespace DralaVan.Modules.CompanyEngagement.Views;

// The constructor, the named elements and the member row (`MemberRowTemplate`) that SelectedGroupMembers.xaml.cs's
// InitializeComponent uses.
public partial class SelectedGroupMembers : ContentPage
{
    SelectedGroupMembers vwSelectedGroupMembers;
    SharedControls.SearchEntry SearchEntry;
    StackLayout slDirectReport;
    Label lblDirectReport;
    CollectionView lvGroupMembers;

    public SelectedGroupMembers(SelectedGroupMembersViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }

    /// <summary>A picked member's name and job title; tapping the row takes the member off the selection.</summary>
    private sealed class MemberRowTemplate
    {
        internal SelectedGroupMembers root;

        internal object LoadDataTemplate()
        {
            var row = new StackLayout { Padding = new Thickness(24, 12), Spacing = 2 };
            var name = new Label { Style = (Style)Application.Current.Resources["H5"] };
            name.SetBinding(Label.TextProperty, "FullName");
            var jobTitle = new Label { Style = (Style)Application.Current.Resources["Body_Regular"] };
            jobTitle.SetBinding(Label.TextProperty, "JobTitle");
            row.Children.Add(name);
            row.Children.Add(jobTitle);
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.MemberTappedCommand", source: root));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            row.GestureRecognizers.Add(tap);
            return row;
        }
    }
}
