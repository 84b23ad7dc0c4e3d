/*
 * Builds the missed-punch review page in code: the constructor runs InitializeComponent and then
 * replaces the page content with the view tree from BuildContent. None of the bindings name a
 * source, so each resolves its path against the page's BindingContext, read as a
 * HandleMissedPunchViewModel.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HandleMissedPunch : ContentPage
    {
        public HandleMissedPunch()
        {
            InitializeComponent();
            // Assigning Content after InitializeComponent replaces any content it loaded; in the
            // reverse order that content would overwrite the built tree.
            Content = BuildContent();
        }

        private View BuildContent()
        {
            var refreshView = new RefreshView();
            // The outer RefreshView and the inner stack both follow HasTimeCardDetails, so when it
            // is false the whole page body is hidden.
            refreshView.SetBinding(VisualElement.IsVisibleProperty, nameof(HandleMissedPunchViewModel.HasTimeCardDetails), BindingMode.TwoWay);
            refreshView.SetBinding(RefreshView.CommandParameterProperty, nameof(HandleMissedPunchViewModel.RefreshObj), BindingMode.TwoWay);

            var details = new VerticalStackLayout();
            details.SetBinding(VisualElement.IsVisibleProperty, nameof(HandleMissedPunchViewModel.HasTimeCardDetails), BindingMode.TwoWay);

            var employeeNameLabel = new Label();
            // A nested path: if MissedPunchRequestInfo is null the label shows no text rather than
            // failing.
            employeeNameLabel.SetBinding(Label.TextProperty, "MissedPunchRequestInfo.EmployeeName");

            var punchDetailsLabel = new Label();
            punchDetailsLabel.SetBinding(Label.TextProperty, nameof(HandleMissedPunchViewModel.PunchDetails));

            var punchTimeLabel = new Label();
            punchTimeLabel.SetBinding(Label.TextProperty, nameof(HandleMissedPunchViewModel.DisplayPunchTime));

            var punchDateLabel = new Label();
            punchDateLabel.SetBinding(Label.TextProperty, nameof(HandleMissedPunchViewModel.DisplayPunchDate));

            var notesFromLabel = new Label();
            notesFromLabel.SetBinding(Label.TextProperty, nameof(HandleMissedPunchViewModel.NotesFrom));

            var noteEditor = new Editor();
            // Two-way, so edits are written back through PunchData.Note, which must be non-null
            // for the write to land.
            noteEditor.SetBinding(Editor.TextProperty, "PunchData.Note.NoteText", BindingMode.TwoWay);

            var punchesForLabel = new Label();
            punchesForLabel.SetBinding(Label.TextProperty, nameof(HandleMissedPunchViewModel.PunchesFor));

            var punchTimesView = new CollectionView();
            // No ItemTemplate is set, so each PunchTimes item is displayed as its ToString text.
            punchTimesView.SetBinding(ItemsView.ItemsSourceProperty, nameof(HandleMissedPunchViewModel.PunchTimes));

            var approveButton = new Button();
            approveButton.SetBinding(Button.CommandProperty, nameof(HandleMissedPunchViewModel.ApproveMissedPunchCommand));
            approveButton.SetBinding(VisualElement.IsVisibleProperty, nameof(HandleMissedPunchViewModel.ShowApproveMissedPunchButton));

            var denyButton = new Button();
            denyButton.SetBinding(Button.CommandProperty, nameof(HandleMissedPunchViewModel.DenyMissedPunchCommand));
            // The deny button's visibility follows ShowDeleteButton, independently of the approve
            // button's flag.
            denyButton.SetBinding(VisualElement.IsVisibleProperty, nameof(HandleMissedPunchViewModel.ShowDeleteButton));

            // The order of these Add calls sets the top-to-bottom order on screen.
            details.Children.Add(employeeNameLabel);
            details.Children.Add(punchDetailsLabel);
            details.Children.Add(punchTimeLabel);
            details.Children.Add(punchDateLabel);
            details.Children.Add(notesFromLabel);
            details.Children.Add(noteEditor);
            details.Children.Add(punchesForLabel);
            details.Children.Add(punchTimesView);
            details.Children.Add(approveButton);
            details.Children.Add(denyButton);

            // The ScrollView lets long details scroll and gives the RefreshView the scrollable
            // child it needs for pull-to-refresh.
            refreshView.Content = new ScrollView { Content = details };
            return refreshView;
        }
    }
}
