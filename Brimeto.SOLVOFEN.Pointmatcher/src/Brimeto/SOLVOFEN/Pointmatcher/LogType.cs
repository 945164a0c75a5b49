/*
 * Public severity levels passed to ILogListener.OnLog.
 */
namespace Brimeto.SOLVOFEN.Pointmatcher
{
    public enum LogType
    {
        Error,
        Warning,
        Info
    }
}
