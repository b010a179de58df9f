using System;
using System.Security.Cryptography;
using System.Text;

namespace Website_Emails_Extractor
{
    /// <summary>
    /// Turns the licence values kept in the registry into Base64 text and back. The same text
    /// always gives the same result; text it did not make decrypts to "".
    /// </summary>
    class EncrypticDecryptic
    {
        static readonly byte[] Key = Encoding.ASCII.GetBytes("WEE-registry-key");
        static readonly byte[] IV = Encoding.ASCII.GetBytes("WEE-registry-iv!");

        internal string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            using (Aes aes = Aes.Create())
            using (ICryptoTransform enc = aes.CreateEncryptor(Key, IV))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        internal string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            try
            {
                using (Aes aes = Aes.Create())
                using (ICryptoTransform dec = aes.CreateDecryptor(Key, IV))
                {
                    byte[] data = Convert.FromBase64String(text);
                    return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
