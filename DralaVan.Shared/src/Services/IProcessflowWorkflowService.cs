/*
 * Refit calls for one workflow instance: its details and activity feed are read under a company,
 * while submitting posts an activity request to a route keyed only by the instance Guid. All three
 * return raw responses.
 */
using DralaVan.Shared.Models.TasksAndNotifications;
using Refit;

namespace DralaVan.Shared.Services;

public interface IProcessflowWorkflowService
{
    [Get("/processflow/v1/company/{companyId}/workflow-instances/{workFlowInstanceId}")]
    Task<HttpResponseMessage> GetInstanceDetails(int companyId, Guid workFlowInstanceId);

    [Get("/processflow/v1/company/{companyId}/workflow-instances/{workFlowInstanceId}/feed")]
    Task<HttpResponseMessage> GetActivityFeeds(int companyId, Guid workFlowInstanceId);

    [Post("/processflow/v1/workflow-instances/{workflowInstanceId}/submit")]
    Task<HttpResponseMessage> SubmitWorkflowInstance([Body] SubmitWorkflowInstanceActivityRequest request, Guid workFlowInstanceId);
}
