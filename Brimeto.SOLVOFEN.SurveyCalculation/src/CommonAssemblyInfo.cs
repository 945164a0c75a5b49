#pragma warning disable 1591

using System.Reflection;

// This file has been generated automatically.

[assembly: AssemblyFileVersion(CommonAssemblyInfo.FileVersion)]
internal static class CommonAssemblyInfo {
    internal const string Company = "Brimeto Inc.";
    internal const string Product = "Brimeto Precision SDK";
    internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";
    internal const string Version = "2020.2.70.21248";
    internal const string FileVersion = "2020.2.70.21248";
}
