/*
 * Small helpers for an inclusive range test, a dictionary lookup with a fallback and reading a
 * stream to its end.
 */
using System.Collections.Generic;
using System.IO;

namespace Prism.Util
{
    public static class Extensions
    {
        /// <summary>True when pLow &lt;= pValue &lt;= pHigh.</summary>
        public static bool Between(this int pValue, int pLow, int pHigh)
        {
            // Inclusive at both ends: 5.Between(1, 5) is true; if pLow exceeds pHigh nothing
            // matches.
            return pValue >= pLow && pValue <= pHigh;
        }

        public static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> pDictionary, TKey pKey, TValue pDefault = default(TValue))
        {
            TValue value;
            return pDictionary.TryGetValue(pKey, out value) ? value : pDefault;
        }

        public static byte[] ReadAllBytes(this Stream pStream)
        {
            using (var ms = new MemoryStream())
            {
                // Copies from the stream's current position onward.
                pStream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
