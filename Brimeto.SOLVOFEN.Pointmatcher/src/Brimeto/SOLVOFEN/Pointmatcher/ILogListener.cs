/*
 * Callback contract for receiving the matcher's log messages.
 */
namespace Brimeto.SOLVOFEN.Pointmatcher
{
    public interface ILogListener
    {
        void OnLog(LogType type, string message);
    }
}
