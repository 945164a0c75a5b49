using System;
using Brimeto.Ssi;

namespace DriverMetadata
{
    internal class DriverInformation : IDriverInformation
    {
        /// <summary>
        /// Parses the same literal on every read, so each call returns an equal Guid.
        /// </summary>
        public Guid UniqueId { get => new Guid("37d0bf9c-66e1-443b-9245-8c05c5d898b9"); }
        public string DisplayName { get => "Brimeto Focus3 Proxy Driver"; }
        public string Version { get => BuildConstants.AssemblyFileVersion; }
        public string Copyright { get => BuildConstants.Copyright; }
        public string LicenseName { get => "BrimetoFocus3"; }
    }
}
