/*
 * Page that binds its approver report view model and gives the note frame one border colour while
 * the note has text and another when it is empty.
 */
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.Expense.Views;

public partial class ApproverReport : ContentPage
{
    private ApproverReportViewModel _vm;
    public ApproverReport(ApproverReportViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
        _vm = vm;
        
    }

    private void edNote_TextChanged(System.Object sender, Microsoft.Maui.Controls.TextChangedEventArgs e)
    {
        // Both null and empty text take the else branch, so clearing the note switches the border
        // back.
        if (e.NewTextValue != null && e.NewTextValue != string.Empty && e.NewTextValue.Length > 0)
        {
            frmNote.BorderColor = ResourceHelper.GetColor("#193D6A");
        }
        else
        {
            frmNote.BorderColor = ResourceHelper.GetColor("#FF0000");
        }

    }

}
