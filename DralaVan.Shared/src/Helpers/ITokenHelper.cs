/*
 * Declares string-to-string token encryption and decryption, both synchronous.
 */
namespace DralaVan.Shared.Helpers
{
    public interface ITokenHelper
    {
        public string DecryptToken(string token);

        public string TokenEncrypt(string token);
    }
}
