/*
 * Produces a RecognitionAuthToken asynchronously and takes no arguments.
 */
using DralaVan.Shared.Models.Recognition;
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface IRecognitionTokenHelper
    {
        Task<RecognitionAuthToken> GenerateTokenAsync();
    }
}
