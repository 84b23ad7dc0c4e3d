/*
 * Handles the autocomplete view gaining focus by assigning its current text back to itself.
 */
using Telerik.Maui.Controls;

namespace DralaVan.Modules.Chat.Views;

public partial class ChatContactsView
{
    private void AutoCompleteView_Focused(object sender, FocusEventArgs e)
    {
        autoCompleteView.Text = autoCompleteView.Text;
    }
}
