// Stand-in for the maker's SSI SDK (Brimeto.Ssi.DriverCommon): the log of a driver, written to the .NET trace.
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Brimeto.Ssi.DriverCommon
{
    public class Logger
    {
        public Logger(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public void Info(string tag, string format, params object[] args)
        {
            Trace.TraceInformation("{0} {1}: {2}", Name, tag, Format(format, args));
        }

        public void Error(string tag, Exception exception, string format, params object[] args)
        {
            Trace.TraceError("{0} {1}: {2} {3}", Name, tag, Format(format, args), exception);
        }

        /// <summary>The name of the calling member, or the given name.</summary>
        public static string GetMethodName([CallerMemberName] string memberName = "")
        {
            return memberName;
        }

        private static string Format(string format, object[] args)
        {
            if (string.IsNullOrEmpty(format))
                return string.Empty;
            return args == null || args.Length == 0 ? format : string.Format(format, args);
        }
    }
}
