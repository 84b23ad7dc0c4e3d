using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.ConversationalAssistant.Helpers;
using DralaVan.Modules.ConversationalAssistant.Models;
using DralaVan.Modules.TasksAndNotifications.Services;
using DralaVan.Shared.Config;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.ConversationalAssistant;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Newtonsoft.Json;

namespace DralaVan.Modules.ConversationalAssistant.ViewModels;

/// <summary>
/// The assistant conversation: the user's question is sent with the whole conversation (V2) and the
/// assistant's answer is shown with its cited documents and paystub links.
/// </summary>
public partial class ZallariaAssistantViewModel : ViewModelBase
{
    private readonly IConversationalAssistant _assistantService;
    private readonly IAppUtil _appUtil;
    private readonly IAppSettings _appSettings;
    private readonly List<AssistantMessage> _messages = new();

    [ObservableProperty] private string _message;
    [ObservableProperty] private bool _isDefaultView = true;
    [ObservableProperty] private ObservableCollection<SuggestionChip> _sessionSuggestions;
    [ObservableProperty] private ConversationalAssistantContext _context;

    public ObservableCollection<AssistantConversationItem> Conversations => _appUtil.Conversations;

    public ZallariaAssistantViewModel()
    {
        _assistantService = ResolveServiceHelper.GetService<IAuthenticatedApimClient>().CreateService_NewtonsoftSerializer<IConversationalAssistant>();
        _appUtil = ResolveServiceHelper.GetService<IAppUtil>();
        _appSettings = ResolveServiceHelper.GetService<IAppSettings>();
        _appUtil.Conversations ??= new ObservableCollection<AssistantConversationItem>();
        if (_appUtil.ConversationId == Guid.Empty)
            _appUtil.ConversationId = Guid.NewGuid();
        SessionSuggestions = ContextHelper.GenerateSuggestionChips(Context);
        if (Conversations.Count == 0)
            Conversations.Add(new AssistantConversationItem(ContextHelper.GetWelcomingText(Context), false, null, ChatTemplateType.Incoming, Guid.NewGuid()));
    }

    [RelayCommand]
    private void Clear() => Message = string.Empty;

    [RelayCommand]
    private Task SuggestionTapped(string description) => AskAsync(description);

    [RelayCommand]
    private async Task OpenLink(string url)
    {
        if (!string.IsNullOrEmpty(url))
            await Launcher.OpenAsync(url);
    }

    /// <summary>
    /// Opens a cited document part through the assistant's chunk link.
    /// </summary>
    [RelayCommand]
    private void OpenChunk(ChunkDocument document)
    {
        var partition = document?.Partitions?.FirstOrDefault();
        if (partition == null)
            return;
        ResolveServiceHelper.GetService<IAssistantNavigationHelper>().Navigate($"chunk://www.zallaria.com?id={document.Id}&partitionNumber={partition.PartitionNumber}",
            ResolveServiceHelper.GetService<IAlertsHelper>(), ResolveServiceHelper.GetService<ISSOHelper>(), Browser.Default);
    }

    [RelayCommand]
    private Task Send() => AskAsync(Message);

    public async Task AskAsync(string question)
    {
        if (string.IsNullOrWhiteSpace(question) || IsBusy)
            return;
        IsBusy = true;
        IsDefaultView = false;
        Message = string.Empty;
        var userMessage = new AssistantMessage(Guid.NewGuid(), MessageRole.User.ToString(), DateTime.UtcNow, question);
        _messages.Add(userMessage);
        Conversations.Add(new AssistantConversationItem(question, false, null, ChatTemplateType.Outgoing, userMessage.Id));
        var loading = new AssistantConversationItem(string.Empty, false, null, ChatTemplateType.Loading, Guid.Empty);
        Conversations.Add(loading);
        try
        {
            var client = _appUtil.SelectedClient;
            var response = await _assistantService.ConversationsV2(client?.CompanyId.ToString(), client?.ClientId ?? 0, _appUtil.ConversationId,
                new AssistantMessageRequest { Messages = _messages.ToList(), Context = Context }, _appSettings.AppLanguage ?? "en-US");
            var json = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException(json);
            var answer = JsonConvert.DeserializeObject<WmpdResponse>(json)?.Message?.LastOrDefault(m => m.Role == MessageRole.Assistant);
            var documents = JsonConvert.DeserializeObject<ChunkDocumentResponse>(json)?.Document;
            var paystubLinks = JsonConvert.DeserializeObject<PaystubLinksResponse>(json)?.PaystubLinks;
            if (answer == null)
                throw new HttpRequestException("No answer");
            _messages.Add(new AssistantMessage(answer.Id, MessageRole.Assistant.ToString(), DateTime.UtcNow, answer.Content));
            Conversations.Remove(loading);
            Conversations.Add(new AssistantConversationItem(answer.Content, false, null, ChatTemplateType.Incoming, answer.Id, true, false, documents, paystubLinks));
        }
        catch (Exception)
        {
            Conversations.Remove(loading);
            Conversations.Add(new AssistantConversationItem(TextHelper.GetText("AssistantError"), false, null, ChatTemplateType.Incoming, Guid.Empty, false, true));
        }
        finally
        {
            IsBusy = false;
        }
    }
}
