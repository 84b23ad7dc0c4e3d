/*
 * Refit contract that fetches ATS counts, filling clientId and emailId into the route path.
 */
using System.Net.Http;
using DralaVan.Shared.Models.ATS;
using Refit;

namespace DralaVan.Modules.Dashboard.Services;

public interface IATSService
{
    [Get("/mobilecompanyservice/api/v1/ats/clients/{clientId}/user/{emailId}/getcounts")]
    IObservable<ATSCountsModel> GetATSCounts(int clientId, string emailId);
}
