/*
 * Declares an async dialog with a title, a message and up to four button labels, each optional and
 * defaulting to empty, returning a string.
 */
using System.Threading.Tasks;

namespace DralaVan.Shared.Interfaces
{
    public interface IAlert
    {
        Task<string> DisplayAlert
            (string title, string message, string firstButton = "", string secondButton = "", string thirdButton = "",
                string fourthButton = "");
    }
}
