/*
 * Declares two asynchronous setup steps, one for the general app context and one for chat, the
 * chat step taking an on-demand flag.
 */
using DralaVan.Shared.Services;
using Microsoft.Extensions.Logging;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.Chat;
using Refit;
using DralaVan.Shared.ViewModels;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;

namespace DralaVan.Shared.Utilities
{
    public interface IAppContext
    {
        Task InitializeAppContext();
        Task InitializeChatContext(bool InitializeOnDemand);
    }
}
