/*
 * A popup for naming a receipt: it takes its view model as binding context and loads its data,
 * hides the file extension while the name is being edited, restores it on leaving, and grows
 * taller to show an error while the text is blank.
 */
using CommunityToolkit.Maui.Views;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class NewReceipt : Popup {
    private NewReceiptViewModel _vm;
    public NewReceipt(NewReceiptViewModel vm) {
        InitializeComponent();
        BindingContext = vm;
        _vm = vm;
        _vm.popup = this;
        _vm.InitializeData();
    }

    void ReceiptName_Focused(object sender, FocusEventArgs e) {
        var entry = (Entry)sender;
        if (!string.IsNullOrWhiteSpace(entry.Text))
        {
            // Removes the extension while editing, e.g. "bill.pdf" becomes "bill".
            var extension = Path.GetExtension(entry.Text);
            entry.Text = entry.Text.Substring(0, entry.Text.Length - extension.Length);
        }
    }

    void ReceiptName_Unfocused(object sender, FocusEventArgs e) {
        var entry = (Entry)sender;
        // OriginalName supplies the extension when it has text, otherwise Name does.
        var name = !string.IsNullOrWhiteSpace(_vm.SelectedReceipt.OriginalName) ? _vm.SelectedReceipt.OriginalName : _vm.SelectedReceipt.Name;
        var extension = Path.GetExtension(name);
        // A blank entry is reset to that full name, extension included.
        if (string.IsNullOrWhiteSpace(entry.Text))
        {
            entry.Text = name;
        }
        else if (!entry.Text.Contains(extension))
        {
            entry.Text += extension;
        }
    }

    void Dismiss_Clicked(object sender, EventArgs e)
    {
        Close();
    }

    void Entry_TextChanged(object sender, TextChangedEventArgs e) {
        try {
            // Blank text makes the popup 250 high so the error fits; otherwise it is 220.
            if (string.IsNullOrWhiteSpace(e.NewTextValue))
            {
                Size = new Size(330, 250);
                _vm.ShowError = true;
            }
            else
            {
                Size = new Size(330, 220);
                _vm.ShowError = false;
            }
        }
        catch(Exception ex) {
            Console.WriteLine(ex);
        }
    }
}
