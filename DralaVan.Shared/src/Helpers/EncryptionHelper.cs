/*
 * Encrypts and decrypts strings with AES using one static key and IV, carrying ciphertext as
 * Base64. Encrypt writes the text through a CryptoStream into memory, and Decrypt reads it back
 * from a Base64-decoded stream. Both reject null or empty input with ArgumentNullException.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DralaVan.Shared.Helpers
{
    public static class EncryptionHelper
    {
        /// <summary>
        /// Because Key and IV never change, the same plaintext always encrypts to the same Base64
        /// text, and Decrypt only reverses output made with these same values.
        /// </summary>
        static readonly byte[] Key = Encoding.UTF8.GetBytes("KEY_PLACEHOLDER_32_CHARACTERS_00");
        static readonly byte[] IV = Encoding.UTF8.GetBytes("IV_PLACEHOLDER16");

        #region Plaintext encrypt and decrypt
        public static string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText)) throw new ArgumentNullException(nameof(plainText));

            using (var algorithm = Aes.Create())
            {
                algorithm.Key = Key;
                algorithm.IV = IV;

                var encryptor = algorithm.CreateEncryptor(algorithm.Key, algorithm.IV);

                using (var memoryStream = new MemoryStream())
                using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    // Disposing the writer flushes it and closes the CryptoStream, which writes
                    // the final padded block; the memory stream must be read only after that.
                    using (var streamWriter = new StreamWriter(cryptoStream))
                    {
                        streamWriter.Write(plainText);
                    }
                    // ToArray still returns the buffer after the MemoryStream has been closed by
                    // the CryptoStream.
                    return Convert.ToBase64String(memoryStream.ToArray());
                }
            }
        }

        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText)) throw new ArgumentNullException(nameof(cipherText));

            using (var algorithm = Aes.Create())
            {
                algorithm.Key = Key;
                algorithm.IV = IV;

                var decryptor = algorithm.CreateDecryptor(algorithm.Key, algorithm.IV);

                // Text that is not valid Base64 throws FormatException here; data made with other
                // key material typically fails with CryptographicException while reading.
                using (var memoryStream = new MemoryStream(Convert.FromBase64String(cipherText)))
                using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                using (var streamReader = new StreamReader(cryptoStream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }

        #endregion
    }
}
