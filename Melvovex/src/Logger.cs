using System;
using System.Diagnostics;

namespace Melvovex {
    /// <summary>
    /// Writes log lines with a time stamp and level to the trace listeners of the process.
    /// Callers use it as Melvovex.Logger, and also under the name Melvovex.Logger.Logger (see
    /// LoggerScope).
    /// </summary>
    public class Logger : LoggerScope {
        protected Logger() {
        }

        public static void Trace(string message) {
            Write("TRACE", message);
        }

        public static void Debug(string message) {
            Write("DEBUG", message);
        }

        public static void Info(string message) {
            Write("INFO", message);
        }

        public static void Warning(string message) {
            Write("WARN", message);
        }

        public static void Error(string message) {
            Write("ERROR", message);
        }

        public static void Error(Exception e) {
            Write("ERROR", e == null ? string.Empty : e.ToString());
        }

        public static void Error(Exception e, string message) {
            Write("ERROR", e == null ? message : message + " " + e);
        }

        private static void Write(string level, string message) {
            System.Diagnostics.Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, level, message));
        }
    }

    /// <summary>
    /// Gives Melvovex.Logger a member type named Logger (a class cannot declare one of its own
    /// name), so that Melvovex.Logger.Logger names the same static methods.
    /// </summary>
    public abstract class LoggerScope {
        public class Logger : Melvovex.Logger {
            private Logger() {
            }
        }
    }
}
