using Brimeto.Ssi;

namespace EvroLorDriverMetadata
{
    /// <summary>
    /// Specialization of the IDriverInformation interface.
    /// </summary>
    internal class EvroLorDriverInformation : IDriverInformation
    {
        /// <summary>
        /// The application must provide an assembly local unique
        /// identifier for this driver. 
        /// No other driver would normally require the same, therefore,
        /// for the sake of easier development it is usually better to use
        /// generated identifier.
        /// </summary>
        public System.Guid UniqueId => new System.Guid("C723592E-BC88-4704-9358-8533C2F53B82");

        /// <summary>
        /// The application must provide a local display name for the driver name.
        /// This name is included in log reports.
        /// </summary>
        public string DisplayName => "EvroLor Proxy Driver";

        /// <summary>
        /// The version number is a free string and so any numbering scheme can be used.
        /// The application may include this string on reports to better identify the proper driver.
        /// </summary>
        public string Version => @"2020.2.70.21248";

        /// <summary>
        /// Driver's owner copyright.
        /// </summary>
        public string Copyright => @"Copyright (c) 2020, Brimeto Inc.";

        /// <summary>
        /// Name to access the license stored for this driver.
        /// </summary>
        public string LicenseName => "EvroLor";
    }
}
