#pragma warning disable 1591

#if !NETCORE && !UNITY && !XAMARIN && !WINDOWS_UWP
using System;

namespace System.Reflection {
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class AssemblyFileVersionAttribute: Attribute {

        public AssemblyFileVersionAttribute(string version) {
            if (version == null) { throw new ArgumentNullException("version"); }
            this.Version = version;
        }
        public string Version { get; private set; }

    }
}
#endif
