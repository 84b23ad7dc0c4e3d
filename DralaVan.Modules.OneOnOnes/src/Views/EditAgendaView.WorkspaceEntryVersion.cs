/*
 * Binds the agenda editor to a workspace view model, starts its data load without waiting, and
 * gives it a callback that scrolls the questions list to the end.
 */
using DralaVan.Modules.OneOnOnes.ViewModels;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class EditAgendaView : ContentPage
{
    public EditAgendaView(MyWorkspaceEntryViewModel vm)
    {
        BindingContext = vm;
        _ = vm.LoadOneOnOnesAndEmployeesAsync();
        
        InitializeComponent();

        vm.QuestionAndNotesListScrollAction = _ =>
        {
            // Last() throws on an empty list, so the callback needs at least one item.
            var lastItem = vm.OneOnOneQuestionAndNotesList.Last();
            QuestionsListView.ScrollTo(
                item: lastItem,
                group: null,
                position: ScrollToPosition.End,
                animate: true
            );
        };
    }
}
