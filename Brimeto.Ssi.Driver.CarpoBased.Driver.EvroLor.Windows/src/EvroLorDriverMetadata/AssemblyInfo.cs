using System;

namespace EvroLorDriverMetadata
{
    /// <summary>
    /// Assembly attribute that declares a version string.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class ProductVersionAttribute : Attribute
    {
        private string _version;
        public ProductVersionAttribute(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException(nameof(version));
            }
            Version = version;
        }

        public string Version
        {
            get => _version;
            private set => _version = value;
        }
    }

    /// <summary>
    /// Information about this assembly like company name
    /// and product name are defined in constants class
    /// so that it can be used from anywhere within the
    /// library.
    /// </summary>
    internal static class AssemblyConstants
    {
        /// <summary>
        /// Company or product owner for this driver.
        /// </summary>
        internal const string CompanyName = @"Brimeto Inc.";

        /// <summary>
        /// Full product name.
        /// </summary>
        internal const string ProductName = @"Brimeto Precision SDK";

        /// <summary>
        /// Driver's owner copyright.
        /// </summary>
        internal const string CopyrightNotice = @"Copyright (c) 2020, Brimeto Inc.";

        /// <summary>
        /// File version of this driver.
        /// </summary>
        internal const string FileVersion = @"2020.2.70.21248";

        /// <summary>
        /// Product version of this driver.
        /// </summary>
        internal const string ProductVersion = @"2020.2.70.21248";
    }
}
