using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Chat.ViewModels
{
    /// <summary>
    /// The other members of a channel ("currentChannel") with their contact details from the chat
    /// service; Manage members opens the contacts with the channel's members chosen.
    /// </summary>
    public partial class ChatMembersViewModel : ViewModelBase
    {
        private readonly IAuthenticatedApimClient _authenticatedApimClient;
        private readonly ILogger _logger;

        [ObservableProperty] private Channel _currentChannel;
        [ObservableProperty] private List<Member> _currentMembers;
        [ObservableProperty] private List<ContactModel> _currentContacts;

        public ChatMembersViewModel(IAuthenticatedApimClient authenticatedApimClient, ILogger logger)
        {
            _authenticatedApimClient = authenticatedApimClient;
            _logger = logger;
            HasBackButton = true;
        }

        public override async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (!query.TryGetValue("currentChannel", out var channel) || channel is not Channel current)
                return;
            CurrentChannel = current;
            CurrentMembers = CurrentChannel.Members.Where(m => !m.IsCurrentUser).ToList();

            var currentMembers = CurrentMembers.Select(p => p.Identity).ToList();
            if (!currentMembers.Any())
                return;
            try
            {
                var response = await _authenticatedApimClient.CreateService<IMobileChatService>().GetUserData(currentMembers);
                if (response.StatusCode.Equals(HttpStatusCode.OK))
                    CurrentContacts = JsonConvert.DeserializeObject<List<ContactModel>>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        [RelayCommand]
        private async Task GoToManage()
        {
            await Shell.Current.GoToAsync("ChatContactsView", new Dictionary<string, object> { { "CurrentChannel", CurrentChannel } });
        }
    }
}
