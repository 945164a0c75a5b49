/*
 * Defines the calls through which a log report gets plain, field/value, error, warning and header
 * lines, and is cleared and saved.
 */
namespace LogCollector
{
    public interface ILogReport
    {
        void AddToLogReport(string info);
        void AddToLogReport(string field, string value);
        void AddToLogReportError(string info);
        void AddToLogReportWarning(string info);
        void AddToLogReportHeader(string info);
        void ClearLogReport();
        void SaveLogReport();
    }
}
