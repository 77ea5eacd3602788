/*
 * Wraps TripleDES for callers. Text can be encoded with a built-in key and IV through the Fixed
 * pair, or with a key and IV the caller passes to the NonFixed pair.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ZzzzZzz
{
    /// <summary>
    /// Encodes stored record fields: TripleDES (CBC, PKCS7) over the text's UTF-8 bytes, kept as
    /// Base64. A null or empty text gives "" both ways.
    /// </summary>
    public static class STAT
    {
        /// <summary>
        /// The built-in key is 24 ASCII characters and the IV is 8, so as UTF-8 they make 24 and 8
        /// bytes: a valid TripleDES key length and its block size.
        /// </summary>
        const string КлючFixed = "Zq4tR8wLk2Vn7xPc3Hs9Jd5B";
        const string ВекторFixed = "m6Ty1Qe8";

        public static string EnterFixed(string text) { return EnterNonFixed(КлючFixed, ВекторFixed, text); }

        public static string DeEnterFixed(string text) { return DeEnterNonFixed(КлючFixed, ВекторFixed, text); }

        /// <summary>
        /// The IV is supplied rather than random, so the same key, IV and text always give the same
        /// output. Key and iv become UTF-8 bytes, and they must come to lengths TripleDES accepts,
        /// or CreateEncryptor throws.
        /// </summary>
        public static string EnterNonFixed(string key, string iv, string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform t = des.CreateEncryptor(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(iv)))
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
        }

        /// <summary>
        /// Non-Base64 input makes FromBase64String throw FormatException, and a wrong key or IV
        /// normally fails the PKCS7 padding check with a CryptographicException.
        /// </summary>
        public static string DeEnterNonFixed(string key, string iv, string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            byte[] data = Convert.FromBase64String(text);
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform t = des.CreateDecryptor(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(iv)))
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
        }
    }
}
