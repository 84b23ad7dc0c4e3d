/*
 * Declares a Refit client for the assistant service. Refit generates the implementation: it fills
 * each route placeholder from the parameter with the same name, serializes the [Body] argument as
 * the request body and sends language as the Accept-Language header. Every call returns the raw
 * HttpResponseMessage, so callers check the status and read the content themselves.
 */
using DralaVan.Modules.ConversationalAssistant.Models;
using Refit;

namespace DralaVan.Modules.TasksAndNotifications.Services;

public interface IConversationalAssistant
{
    [Post("/assistant/api/v1/companies/{companyId}/clients/{clientId}/conversations/{conversationId}")]
    Task<HttpResponseMessage> ConversationsV1(string companyId,
                                            int clientId,
                                            Guid conversationId,
                                            [Body] List<AssistantMessage> requestModel,
                                            [Header("Accept-Language")] string language);

    /// <summary>
    /// Uses the same route as ConversationsV1 under v2, but the body is one AssistantMessageRequest
    /// instead of a message list.
    /// </summary>
    [Post("/assistant/api/v2/companies/{companyId}/clients/{clientId}/conversations/{conversationId}")]
    Task<HttpResponseMessage> ConversationsV2(   string companyId, 
                                                int clientId,
                                                Guid conversationId,
                                                [Body] AssistantMessageRequest requestModel,
                                                [Header("Accept-Language")] string language);


    /// <summary>
    /// The PUT body is a single bool, and no language header is sent.
    /// </summary>
    [Put("/assistant/api/v1/companies/{companyId}/clients/{clientId}/conversations/{conversationId}/responses/{responseId}/feedback")]
    Task<HttpResponseMessage> Feedback(string companyId, int clientId, Guid conversationId, Guid responseId, [Body] bool response);
}
