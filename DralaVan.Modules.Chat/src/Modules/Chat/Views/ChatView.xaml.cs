/*
 * Shows the chat page bound to a ChatViewModel and checks the session each time the page is
 * navigated to or appears. A valid session initializes the view model or clears the list
 * selection; an invalid one hands control back to the view model.
 */
using DralaVan.Modules.Chat.ViewModels;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core.Extensions;

namespace DralaVan.Modules.Chat.Views
{

    public partial class ChatView : ContentPage
    {
        ChatViewModel _vm;
        private ChatView vwChat;
        private ListView lvChat;
        public ChatView(ChatViewModel vm)
        {
            InitializeComponent();

            // The binding context and _vm are the same instance, so XAML bindings and these
            // handlers share state.
            BindingContext = vm;
            _vm = vm;

        }

        protected override async void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);

            var isValidSessionPayload = await _vm.CheckSession();
            if (isValidSessionPayload)
            {
               
				await _vm.Initialize();

            }
            else
            {
                await _vm.OnNavigatedTo();
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            var isValidSessionPayload = await _vm.CheckSession();
            if (isValidSessionPayload)
            {
                // The null checks skip clearing when the list or its selection is absent.
                if (lvChat != null && lvChat.SelectedItem != null)
                {
                    lvChat.ClearValue(ListView.SelectedItemProperty);
                }
            }
            else
            {
                // An invalid session goes to login instead of showing the chat.
                await _vm.NavigateToLogin();
            }
        }
    }
}
