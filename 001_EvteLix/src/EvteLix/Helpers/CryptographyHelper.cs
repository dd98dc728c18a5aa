/*
 * Hashes strings with salted MD5, and encrypts or decrypts strings with AES whose key and IV are
 * derived from fixed values through Rfc2898DeriveBytes. Encrypt and Decrypt derive the same
 * 32-byte key and 16-byte IV from the same inputs, so text from one can be read by the other. Both
 * treat text as UTF-16 (Encoding.Unicode) and carry ciphertext as Base64.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EvteLix.Helpers
{
    public static class CryptographyHelper
    {
        private static readonly string key = "ENCRYPTION_KEY_PLACEHOLDER";

        /// <summary>
        /// Appends a fixed salt to the input, hashes its UTF-8 bytes and returns 32 uppercase hex
        /// characters, two for each of the 16 hash bytes.
        /// </summary>
        public static string GetMd5Hash(string input)
        {
            StringBuilder stringBuilder = new StringBuilder();

            using (MD5 md5Hash = MD5.Create())
            {

                // Convert the input string to a byte array and compute the hash. 
                byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input + "HASH_SALT_PLACEHOLDER"));

                // Create a new Stringbuilder to collect the bytes
                // and create a string.
                for (int i = 0; i < data.Length; i++)
                {
                    stringBuilder.Append(data[i].ToString("x2"));
                }
            }

            return stringBuilder.ToString().ToUpper();
        }

        public static string Encrypt(string messageToEncrypt)
        {
            var encryptedMessage = string.Empty;
            byte[] messageBytes = UnicodeEncoding.Unicode.GetBytes(messageToEncrypt);

            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(key, Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"));
                // The key must be taken before the IV, because both come from one derived byte
                // stream. Swapping the order or changing the counts would give different values
                // and make earlier ciphertext unreadable.
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(messageBytes, 0, messageBytes.Length);
                        // Closing the CryptoStream writes the final padded block into
                        // memoryStream, so the array must be read only after this.
                        cryptoStream.Close();
                    }
                    encryptedMessage = System.Convert.ToBase64String(memoryStream.ToArray());
                }
            }

            return encryptedMessage;
        }

        public static string Decrypt(string messageToDecrypt)
        {
            var message = string.Empty;
            // Restores '+' characters that form-URL decoding turns into spaces; without this,
            // FromBase64String would reject or misread the text.
            messageToDecrypt = messageToDecrypt.Replace(" ", "+");
            // Invalid Base64 throws here, and the exception is not caught in this method.
            var decodeMessageBytes = System.Convert.FromBase64String(messageToDecrypt);

            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(key, Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"));
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(decodeMessageBytes, 0, decodeMessageBytes.Length);
                        cryptoStream.Close();
                    }
                    // The decrypted bytes are read as UTF-16, matching the encoding Encrypt used.
                    message = Encoding.Unicode.GetString(memoryStream.ToArray());
                }
            }

            return message;
        }
    }
}
