using System;
using System.Diagnostics;

namespace Brimeto.Types
{
    /// <summary>
    /// A trace helper class. This class is accessable at all times throughout the solution 
    /// 
    /// <para>Provides capabilities similar to the .Net output trace class, proxied with more 
    /// conditionals. In dev mode for framework this is used to ensure all file output is 
    /// always visible no matter what effect we have on the hosting application.</para>
    /// </summary>
    public class XnpConsole
    {
        // no construction
        private XnpConsole(){}

        /// <summary>
        /// Proxied Trace.Writeline();, but 
        /// uses the DEBUG conditional
        /// </summary>
        /// <param name="value"></param>
        [Conditional("DEBUG")]
        public static void WriteLine(object value)
        {
            // With DEBUG undefined, the compiler drops every call to these methods, arguments
            // included, so they cost nothing in release builds.
            Trace.WriteLine(value.ToString());
        }

        /// <summary>
        /// Proxied Trace.Writeline();, but 
        /// uses the DEBUG conditional
        /// </summary>
        /// <param name="value"></param>
        [Conditional("DEBUG")]
        public static void WriteLine(string value)
        {
            Trace.WriteLine(value);
        }

        /// <summary>
        /// Proxied Trace.Writeline();, but 
        /// uses the DEBUG conditional
        /// <para>This function uses String.Format syntax.</para>
        /// </summary>
        /// <param name="format"></param>
        /// <param name="arg0"></param>
        [Conditional("DEBUG")]
        public static void WriteLine(string format, object arg0)
        {
            // A format string that does not match the argument count throws FormatException, but
            // only in DEBUG builds.
            Trace.WriteLine(string.Format(format, arg0));
        }

        /// <summary>
        /// Proxied Trace.Writeline();, but 
        /// uses the DEBUG conditional
        /// <para>This function uses String.Format syntax.</para>
        /// </summary>
        /// <param name="format"></param>
        /// <param name="arg"></param>
        [Conditional("DEBUG")]
        public static void WriteLine(string format, params object[] arg)
        {
            Trace.WriteLine(string.Format(format, arg));
        }
    }
}
