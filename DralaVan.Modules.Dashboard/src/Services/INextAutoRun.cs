/*
 * Refit GET client that returns a client's next auto runs as an observable list, with clientId
 * sent in the query.
 */
using Refit;
using System;
using System.Collections.Generic;
using DralaVan.Shared.Models.AutoRun;

namespace DralaVan.Modules.Dashboard.Services
{
    public interface INextAutoRun
    {
        [Get("/PayrollProcessing/v1/AutoRun/GetNextAutoRuns?clientId={clientId}")]
        IObservable<List<NextAutoRun>> GetNextAutoRunsObservable(int clientId);
    }
}
