using System.Reflection;
using System.Runtime.CompilerServices;

namespace DriverMetadata
{
    /// <summary>
    /// Only allowed on an assembly, and AllowMultiple false permits at most one per assembly.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = false)]
    class VersionAttribute : System.Attribute
    {
        string driverVersion_;

        public string Version
        {
            get { return driverVersion_; }
            // Private setter, so the constructor is the only place that assigns the value.
            private set { driverVersion_ = value; }
        }

        public VersionAttribute(string version)
        {
            // A null version is rejected with ArgumentNullException, so Version is never null
            // after construction.
            if (version == null)
                throw new System.ArgumentNullException("version");

            this.Version = version;
        }
    }

    static class BuildConstants
    {
        internal const string AssemblyVersion = "2020.2.70.21248";
        internal const string AssemblyFileVersion = "2020.2.70.21248";
        internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";
        internal const string Company = "Brimeto Inc.";
        internal const string Product = "Brimeto Precision SDK";
    }
}
