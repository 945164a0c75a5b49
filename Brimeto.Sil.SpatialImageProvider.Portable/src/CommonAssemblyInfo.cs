internal static class CommonAssemblyInfo
{
    internal const string Company = "Brimeto Inc.";

    internal const string Product = "Brimeto Precision SDK";

    internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";

    internal const string Version = "2020.2.70.21248";

    internal const string FileVersion = "2020.2.70.21248";
}
