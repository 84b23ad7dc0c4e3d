/*
 * Refit interface for the auto-run endpoints: listing a client's upcoming auto-runs, and pausing
 * or resuming one by PUTting a PlannerElement.
 */
using Refit;
using DralaVan.Modules.AutoRun.Models;
using DralaVan.Shared.Models.AutoRun;
using System.Net.Http;

namespace DralaVan.Modules.AutoRun.Services;

public interface INextAutoRunService
{
    [Get("/PayrollProcessing/v1/AutoRun/GetNextAutoRuns?clientId={clientId}")]
    IObservable<List<NextAutoRun>> GetNextAutoRunsObservable(int clientId);

    /// <summary>
    /// Same route as the observable form, but it returns the raw response, so callers check the
    /// status and parse the body.
    /// </summary>
    [Get("/PayrollProcessing/v1/AutoRun/GetNextAutoRuns?clientId={clientId}")]
    Task<HttpResponseMessage> GetNextAutoRunsAsync(int clientId);
    
    [Put("/PayrollProcessing/v1/AutoRun/PauseAutoRun")]
    Task<HttpResponseMessage> PauseAutoRunAsync([Body] PlannerElement plannerElement);

    [Put("/PayrollProcessing/v1/AutoRun/ResumeAutoRun")]
    Task<HttpResponseMessage> ResumeAutoRunAsync([Body] PlannerElement plannerElement);
}
