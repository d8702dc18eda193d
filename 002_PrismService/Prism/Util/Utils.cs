using System;
using System.Text;

namespace Prism.Util
{
    public static class Utils
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        /// <summary>Undoes the base64 that carries an encrypted card field; one character per byte.</summary>
        public static string Decode(string pBase64)
        {
            return Latin1.GetString(Convert.FromBase64String(pBase64));
        }

        /// <summary>
        /// The card-field cipher of the remote protocol: each character XORed with the key's
        /// character at that position, so applying it twice gives the text back.
        /// </summary>
        public static string SimplePrismCrypt(string pText)
        {
            const string key = "PrismService";
            var sb = new StringBuilder(pText.Length);
            for (int i = 0; i < pText.Length; i++)
                sb.Append((char)((pText[i] ^ key[i % key.Length]) & 0xFF));
            return sb.ToString();
        }
    }
}
