/*
 * Defines a progress indicator with a message, a maximum and a current value.
 */
namespace LogCollector
{
    public interface IProgress
    {
        string Message
        {
            get;
            set;
        }

        int MaxValue
        {
            get;
            set;
        }

        int Value
        {
            get;
            set;
        }
    }
}
