using System;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Brimeto.Ssi;
using TornadoAssemblyInfo;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.

#if DEBUG
[assembly: AssemblyConfiguration("debug")]
#else
[assembly: AssemblyConfiguration("release")]
#endif

[assembly: AssemblyCompany(AssemblyInfoStrings.Company)]
[assembly: AssemblyProduct(AssemblyInfoStrings.Product)]
[assembly: AssemblyCopyright(AssemblyInfoStrings.CopyrightNotice)]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyFileVersion(AssemblyInfoStrings.FileVersion)]
[assembly: AssemblyVersion(AssemblyInfoStrings.ProductVersion)]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]
[assembly: NeutralResourcesLanguageAttribute("en-US")]
namespace TornadoAssemblyInfo
{
    internal class DriverInformation : global::Brimeto.Ssi.IDriverInformation
    {
        public global::System.Guid UniqueId
        {
            get { return new System.Guid("296B6B7B-CE7E-42D8-8307-F361C07DA8C4"); }
        }

        public string DisplayName
        {
            get { return "C++ Brimeto Tornado Proxy Driver"; }
        }

        public string Version
        {
            get { return AssemblyInfoStrings.ProductVersion; }
        }

        public string Copyright
        {
            get { return AssemblyInfoStrings.CopyrightNotice; }
        }

        public string LicenseName
        {
            get { return "BrimetoTornado"; }
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = false)]
    internal class SdkVersionAttribute : System.Attribute
    {
        private string _Version;
        public SdkVersionAttribute(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }
            Version = version;
        }

        public string Version
        {
            get { return _Version; }
            private set { _Version = value; }
        }
    }

    static class AssemblyInfoStrings
    {
        internal const string Product = "Brimeto Precision SDK";
        internal const string CopyrightNotice = "Copyright (c) 2016, Brimeto Inc.";
        internal const string ProductVersion = "2018.0.0.0";
        internal const string FileVersion = "2018.0.192.16893";
        internal const string Company = "Brimeto Inc.";
    }
}
