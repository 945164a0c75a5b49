/*
 * Pairs a log text with a LogFormat, which defaults to None when none is given.
 */
namespace Brimeto.Xnp.Common.HelpClasses
{
    public class LogMessage
    {
        public string Message { get; set; }
        public LogFormat LogFormat { get; set; }

        public LogMessage(string message, LogFormat logFormat = LogFormat.None)
        {
            this.Message = message;
            this.LogFormat = logFormat;
        }
    }
}
