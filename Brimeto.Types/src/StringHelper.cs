using System;

namespace Brimeto.Types
{
    public class StringHelper
    {
        /// <summary>
        /// Splits a string into an array of strings based on .Net 4.0 improved string split capabilities.  
        /// It removes empty strings.
        /// </summary>
        /// <param name="sOrginal"></param>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static string[] Split(string sOrginal, string[] collection)
        {
            // Null or empty input gives null, not an empty array, so callers must check for null.
            if (String.IsNullOrEmpty(sOrginal))
                return null;

            // Empty pieces between adjacent separators are dropped, for example "a,,b" split on
            // "," gives two items.
            return sOrginal.Split(collection, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
