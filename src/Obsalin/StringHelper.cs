/*
 * String helpers the forms use, and the RSA encryption of the saved password. An empty key means
 * the plugin's own key, kept in a named key container so that it is the same in every run.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string Left(string text, int length) => text.Substring(0, Math.Min(length, text.Length));

        public static string Right(string text, int length) => text.Substring(text.Length - Math.Min(length, text.Length));

        /// <summary>
        /// The text between the first start and the end after it, or "" when either is missing.
        /// </summary>
        public static string GetBetween(string text, string start, string end)
        {
            var _from = text.IndexOf(start);
            if (_from < 0) return "";
            _from += start.Length;
            var _to = text.IndexOf(end, _from);
            return _to < 0 ? "" : text.Substring(_from, _to - _from);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options) => text.Split(new[] { separator }, options);

        static RSACryptoServiceProvider Rsa(string key)
        {
            if (String.IsNullOrEmpty(key)) return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Obsalin" });
            var _rsa = new RSACryptoServiceProvider();
            _rsa.FromXmlString(key);
            return _rsa;
        }

        public static string EncryptRSA(this string text, string key) => String.IsNullOrEmpty(text) ? "" : Convert.ToBase64String(Rsa(key).Encrypt(Encoding.UTF8.GetBytes(text), true));

        public static string DecryptRSA(this string text, string key) => String.IsNullOrEmpty(text) ? "" : Encoding.UTF8.GetString(Rsa(key).Decrypt(Convert.FromBase64String(text), true));
    }
}
