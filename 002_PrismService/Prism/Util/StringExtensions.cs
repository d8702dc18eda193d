using System;
using System.Globalization;
using System.IO;
using System.Net;

namespace Prism.Util
{
    /// <summary>
    /// Parsing and testing helpers for strings read from XML attributes, settings and the web.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>The whole number the text holds, or pDefault when it holds none.</summary>
        public static int GetInt(this string pValue, int pDefault)
        {
            int result;
            return int.TryParse(pValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : pDefault;
        }

        /// <summary>The decimal the text holds, or 0.</summary>
        public static decimal GetDecimal(this string pValue)
        {
            decimal result;
            return decimal.TryParse(pValue, NumberStyles.Number, CultureInfo.InvariantCulture, out result) ? result : 0m;
        }

        /// <summary>True for "true" (any case) and "1", as bool.ForXML and bit columns write them.</summary>
        public static bool GetBoolean(this string pValue)
        {
            return "1" == pValue || string.Equals(pValue, "true", StringComparison.OrdinalIgnoreCase);
        }

        public static bool HasValue(this string pValue)
        {
            return !string.IsNullOrEmpty(pValue);
        }

        public static bool IsNullOrEmpty(this string pValue)
        {
            return string.IsNullOrEmpty(pValue);
        }

        public static bool IsNullOrWhiteSpace(this string pValue)
        {
            return string.IsNullOrWhiteSpace(pValue);
        }

        /// <summary>pDefault when the text is blank, else the text.</summary>
        public static string DefaultIfBlank(this string pValue, string pDefault)
        {
            return string.IsNullOrWhiteSpace(pValue) ? pDefault : pValue;
        }

        /// <summary>The path with a trailing directory separator.</summary>
        public static string AddDirSep(this string pPath)
        {
            return pPath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? pPath : pPath + Path.DirectorySeparatorChar;
        }

        public static bool Contains(this string pValue, string pFind, StringComparison pComparison)
        {
            return pValue.IndexOf(pFind, pComparison) >= 0;
        }

        /// <summary>GETs the address and returns the body as text.</summary>
        public static string GetStringFromURL(this string pURL)
        {
            using (var client = new ExtendedWebClient())
                return client.DownloadString(pURL);
        }

        /// <summary>POSTs pData to the address and returns the body of the answer.</summary>
        public static string PostStringToURL(this string pURL, string pData)
        {
            using (var client = new ExtendedWebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(pURL, "POST", pData);
            }
        }
    }
}
