/*
 * Holds one product's license values and pulls comma-separated lists out of its ApplicationData
 * string. In that string each list follows a tag written as |Name: and runs to the next | or to
 * the end of the string. The three public list getters differ only in the tag they pass to
 * GetTaggedList.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Licensing.Internal
{
    /// <summary>
    /// A license for a single product, with its activation period and application data.
    /// </summary>
    internal class ProductLicense
    {
        public ProductLicense(string appId, LicenseType type, DateTime activation, DateTime expiration, string applicationdata)
        {
            ApplicationId = appId;
            Type = type;
            Activation = activation;
            Expiration = expiration;
            ApplicationData = applicationdata;
        }

        public string ApplicationId { get; private set; }

        public LicenseType Type { get; private set; }

        public DateTime Activation { get; private set; }

        public DateTime Expiration { get; private set; }

        public string ApplicationData { get; private set; }

        public IList<string> GetSensorDrivers()
        {
            return GetTaggedList("SensorDriver");
        }

        public IList<string> GetSensorTypes()
        {
            return GetTaggedList("SensorType");
        }

        public IList<string> GetSensorFeatures()
        {
            return GetTaggedList("Features");
        }

        /// <summary>
        /// A missing tag yields an empty list. A tag that is present but has no value yields the
        /// single item nolicense, because GetTaggedSubstring substitutes that text.
        /// </summary>
        private IList<string> GetTaggedList(string tag)
        {
            string tagged = GetTaggedSubstring(tag);
            if (string.IsNullOrEmpty(tagged))
            {
                return new List<string>();
            }

            IList<string> items = new List<string>();
            foreach (string item in tagged.Split(new char[] { ',' }))
            {
                items.Add(item.Trim());
            }
            return items;
        }

        /// <summary>
        /// ApplicationData must be non-null. Example: with |SensorType:A, B|Features:X and the tag
        /// SensorType, the tag is found at index 0 and the next | at index 16. Substring(12, 4)
        /// then gives A, B, which GetTaggedList splits and trims into A and B.
        /// </summary>
        private string GetTaggedSubstring(string tag)
        {
            tag = "|" + tag + ":";
            int start = ApplicationData.IndexOf(tag);
            if (start == -1)
            {
                return string.Empty;
            }

            // Searching from start + 1 skips the tag's own leading |, so the value ends at the
            // following one.
            int end = ApplicationData.IndexOf('|', start + 1);
            if (end == -1)
            {
                end = ApplicationData.Length;
            }

            string value = ApplicationData.Substring(start + tag.Length, end - start - tag.Length);
            if (string.IsNullOrEmpty(value))
            {
                value = "nolicense";
            }
            return value;
        }

        public enum LicenseType : int
        {
            Full = 0,
            Timed = 1,
            Demo = 2,
            None = 3,
        }
    }
}
