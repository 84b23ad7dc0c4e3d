/*
 * Downloads a named document from a URL through a ServiceClients value and returns a string.
 */
using DralaVan.Shared.Enums;
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface IDocumentHelper
    {
        /// <summary>
        /// isValidFileName defaults to false.
        /// </summary>
        public Task<string> DownloadDocument(string documentName, string url, Enums.ServiceClients serviceClient, bool isValidFileName = false);
    }
}
