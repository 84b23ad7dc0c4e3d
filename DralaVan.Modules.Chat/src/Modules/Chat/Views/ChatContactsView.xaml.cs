/*
 * Runs a contact-picker page where contacts are chosen from search results and shown as removable
 * tokens in an autocomplete control. The view model owns the contact lists. This code-behind keeps
 * three things in step: the control's Tokens, each contact's IsSelected flag and the view model's
 * SelectedChatContacts. After each change it republishes ChatContacts as DisplayContacts.
 * Selections toggle in the search-result handler and are removed through a token's close button.
 */
using DralaVan.Modules.Chat.ViewModels;
using DralaVan.Modules.Chat.Views;
using DralaVan.Shared.Models.Chat;
using System.Collections.ObjectModel;

namespace DralaVan.Modules.Chat.Views;

public partial class ChatContactsView : ContentPage
{
    ChatContactsViewModel _vm;
    public ChatContactsView(ChatContactsViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
        _vm = vm;

        try
        {
            // Registered once per page instance. Each time the view model reports member data
            // loaded, every contact already flagged IsSelected becomes a token.
            _vm.ManageMembersDataLoaded += (sender, e) =>
            {
                _vm.ChatContacts.ToList().ForEach(b =>
                {
                    if (b.IsSelected)
                    {
                        autoCompleteView.Tokens.Add(b);
                    }
                });
            };
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.ToString());
        }
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // Runs on every navigation to the page, not only the first.
        _vm.Initialize();
    }

    private async void AutoCompleteView_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_vm != null)
        {
            await _vm.SearchTextChanged(e);
        }
    }

    private void CloseTapGestureRecognizer_Tapped(object sender, EventArgs e)
    {
        if (sender is StackLayout closeButton)
        {
            // The tapped close button is bound to its token's contact. A binding context that is
            // not a ContactModel reaches selectedContact.IsSelected below as null.
            var selectedContact = closeButton.BindingContext as ContactModel;
            // The token and selection entry are dropped first. Then the ChatContacts entry with
            // the same Id is also unselected, since it may be a different instance from the
            // token's.
            UpdateSelectedChatContacts(selectedContact);
            selectedContact.IsSelected = false;

            if (_vm.ChatContacts != null && _vm.ChatContacts.Count > 0)
            {
                var contactToCheck = _vm.ChatContacts.Where(contact => contact.Id == selectedContact.Id).FirstOrDefault();
                if (contactToCheck != null)
                    contactToCheck.IsSelected = false;

                _vm.DisplayContacts = _vm.ChatContacts;
            }
        }
    }

    /// <summary>
    /// Removes the token whenever the contact is not null. The rest runs only if the contact is in
    /// SelectedChatContacts by Id: the contact returns to ChatContacts if its Id is missing there,
    /// and DisplayContacts and the label state are refreshed.
    /// </summary>
    private void UpdateSelectedChatContacts(ContactModel contact)
    {
        if (contact != null)
        {
            autoCompleteView.Tokens.Remove(contact);
            var selectedContactToRemove = _vm.SelectedChatContacts.Where(e => e.Id == contact.Id).FirstOrDefault();
            if (selectedContactToRemove != null)
            {
                _vm.SelectedChatContacts.Remove(selectedContactToRemove);
                AddContactIfDoesntExist(contact);
                _vm.DisplayContacts = _vm.ChatContacts;
                _vm.UpdateChatLabelState();
            }
        }
    }

    private void lvSearchResults_ItemSelected(object sender, EventArgs e)
    {

        if (sender is StackLayout selectedItem)
        {
            var contact = selectedItem.BindingContext as ContactModel;
            if (contact != null)
            {
                _vm.SelectedChatContacts ??= new ObservableCollection<ContactModel>();
                var contactDataChanged = false;
                // A tap toggles. A selected contact is dropped from the tokens and the selection
                // list, while an unselected one is added subject to a cap.
                if (contact.IsSelected)
                {
                    contact.IsSelected = false;
                    autoCompleteView.Tokens.Remove(contact);
                    if (_vm.SelectedChatContacts.Any(c => c.Id == contact.Id))
                    {
                        var selectedContactToRemove = _vm.SelectedChatContacts.Where(e => e.Id == contact.Id).FirstOrDefault();
                        _vm.SelectedChatContacts.Remove(selectedContactToRemove);
                    }
                }
                else if (!contact.IsSelected)
                {
                    contactDataChanged = true;
                    if (_vm.IsNewChat || (_vm.CurrentChannel != null && !_vm.CurrentChannel.IsChannelChat))
                    {
                        // Count >= 9 blocks the add, so a group chat holds at most nine picks.
                        // With nine already chosen, the message shows and the handler returns
                        // before any token or height change.
                        _vm.IsGroupChatMaxCountMessageVisible = (_vm.SelectedChatContacts?.Count() >= 9) ? true : false;
                        if (_vm.IsGroupChatMaxCountMessageVisible)
                        {
                            contact.IsSelected = false;
                            return;
                        }
                    }
                    else if (_vm.IsNewChannel || (_vm.CurrentChannel != null && _vm.CurrentChannel.IsChannelChat))
                    {
                        // The same cap applies to channels at 49.
                        _vm.IsChannelMaxCountMessageVisible = (_vm.SelectedChatContacts?.Count() >= 49) ? true : false;
                        if (_vm.IsChannelMaxCountMessageVisible)
                        {
                            contact.IsSelected = false;
                            return;
                        }
                    }

                    contact.IsSelected = true;
                    autoCompleteView.Tokens.Add(contact);
                    if (!(_vm.SelectedChatContacts.Any(c => c.Id == contact.Id)))
                    {
                        _vm.SelectedChatContacts.Add(contact);
                    }
                }

                // Height is 30 per selected contact with a floor of 30: three selections give
                // "90", while zero or one give "30".
                var calculatedControlHeight = _vm.SelectedChatContacts.Count() * 30;
                _vm.CalculatedControlHeight = (calculatedControlHeight > 30 ? calculatedControlHeight : 30).ToString();
                _vm.SearchText = null;
                _vm.UpdateChatLabelState();
                if (contactDataChanged)
                {
                    // After a selection, unselected ChatContacts entries sharing the Id are
                    // removed, and the tapped contact stays because it was just flagged. A
                    // deselection instead re-adds the contact if no entry with its Id remains.
                    var duplicateContact = _vm.ChatContacts.Where(c => c.Id == contact.Id && !c.IsSelected).ToList();
                    duplicateContact.ForEach(i => { _vm.ChatContacts.Remove(i); });
                }
                else
                {
                    AddContactIfDoesntExist(contact);
                }
                _vm.DisplayContacts = _vm.ChatContacts;
            }
        }
    }

    private void AddContactIfDoesntExist(ContactModel contact)
    {
        if (!(_vm.ChatContacts.Any(c => c.Id == contact.Id)))
        {
            _vm.ChatContacts.Add(contact);
        }
    }

    private void AutoCompleteView_Focused(object sender, FocusEventArgs e)
    {
        if (e.IsFocused)
        {
            // The bottom margin is 35 while focused and 0 otherwise.
            _vm.ControlMargin = new Thickness(0, 20, 0, 35);
        }
        else
        {
            _vm.ControlMargin = new Thickness(0, 20, 0, 0);
        }
    }
}
