/*
 * Declares a log window that appends one log message at a time and can be cleared.
 */
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Views
{
    public interface ILogWindow
    {
        #region Public methods

        void Add(LogMessage message);
        void Clear();

        #endregion
    }
}
