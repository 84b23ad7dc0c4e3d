/*
 * Rotates ten characters between the ends of a token string; TokenEncrypt and DecryptToken undo
 * each other for tokens over ten characters, and exceptions are logged and give null.
 */
using DralaVan.Shared.Logging;
using System;

namespace DralaVan.Shared.Helpers
{
    public class TokenHelper : ITokenHelper
    {
        readonly ILogger _logger;
        public TokenHelper(ILogger logger)
        {
            _logger = logger;
        }

        public string DecryptToken(string token)
        {
            try
            {
                string decryptedToken = token;
                // Moves the last ten characters to the front: "KLABCDEFGHIJ" becomes
                // "ABCDEFGHIJKL".
                if (token.Length > 10)
                    decryptedToken = token.Substring(token.Length - 10) + token.Substring(0, token.Length - 10);
                else
                    decryptedToken = token;

                return decryptedToken;
            }
            catch (Exception ex)
            {
                // A null token fails on Length and ends here.
                _logger.ReportException(ex);
                return null;
            }

        }

        public string TokenEncrypt(string token)
        {
            try
            {
                string encryptedToken = string.Empty;
                // Tokens of ten characters or fewer give an empty string.
                if (token.Length > 10)
                    encryptedToken = token.Substring(10) + token.Substring(0, 10);
                return encryptedToken;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return null;
            }
        }
    }
}
