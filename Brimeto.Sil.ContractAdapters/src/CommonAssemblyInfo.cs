using System.Reflection;

/// <summary>
/// The common assembly information for Brimeto SIL assemblies.
/// </summary>
internal static class CommonAssemblyInfo {
    
    /// <summary>
    /// The company information.
    /// </summary>
    internal const string Company = "Brimeto Inc.";

    /// <summary>
    /// The production Information.
    /// </summary>
    internal const string Product = "Brimeto Precision SDK";
    
    /// <summary>
    /// The copyright information.
    /// </summary>
    internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";

    /// <summary>
    /// The version information.
    /// </summary>
    internal const string Version = "2020.2.70.21248";    

    /// <summary>
    /// The file version information.
    /// </summary>
    internal const string FileVersion = "2020.2.70.21248";
}

namespace System.Reflection {

    /// <summary>
    /// Represents an assembly file version attribute..
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false)]
    class AssemblyFileVersionAttribute :Attribute{
        /// <exception cref="ArgumentNullException"></exception>
        public AssemblyFileVersionAttribute(string version ) {
            if ( version == null ) {
                throw new ArgumentNullException( "version" );
            }
            Version = version;
        }

        public string Version { get; private set; }
    }
}
