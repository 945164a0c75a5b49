/*
 * Reports which features an instrument supports by comparing its stored InstrumentVersion with a
 * minimum version per feature: six features need 2.0, the Wi-Fi channel list needs 2.1, and an
 * update is recommended below 2.1.
 */
using System;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries
{
    internal class XSeriesCapabilities
    {
        /// <summary>
        /// Must be set before any capability property is read, because IsSupported dereferences it
        /// and a null value throws.
        /// </summary>
        public Version InstrumentVersion;

        public bool IsHdrSupported => IsSupported(new Version(2, 0, 0, 0));
        public bool IsProjectStructureSupported => IsSupported(new Version(2, 0, 0, 0));
        public bool IsPanoramaThumbnailsSupported => IsSupported(new Version(2, 0, 0, 0));
        public bool IsDeleteSupported => IsSupported(new Version(2, 0, 0, 0));
        public bool IsRenameSupported => IsSupported(new Version(2, 0, 0, 0));
        public bool IsDiagnosticSupported => IsSupported(new Version(2, 0, 0, 0));
        public bool IsWifiChannelListSupported => IsSupported(new Version(2, 1, 0, 0));
        /// <summary>
        /// Inverse test at the same 2.1 threshold, so an instrument at 2.0.5 supports HDR yet still
        /// gets true here.
        /// </summary>
        public bool IsUpdateRecommended => !IsSupported(new Version(2, 1, 0, 0));

        /// <summary>
        /// A version read without a build or revision number, such as 2.0.0, counts them as 0, so
        /// it equals the minimum 2.0.0.0.
        /// </summary>
        private bool IsSupported(Version minimumVersion)
        {
            var version = new Version(InstrumentVersion.Major, InstrumentVersion.Minor,
                Math.Max(InstrumentVersion.Build, 0), Math.Max(InstrumentVersion.Revision, 0));
            return version.CompareTo(minimumVersion) >= 0;
        }
    }
}
