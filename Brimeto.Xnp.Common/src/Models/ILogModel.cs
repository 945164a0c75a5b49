/*
 * Declares a model holding the current status message and log message, each with its own change
 * event.
 */
using System;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Models
{
    public interface ILogModel
    {
        LogMessage StatusString { get; set; }
        LogMessage LogString { get; set; }

        event EventHandler StatusStringChanged;

        event EventHandler LogStringChanged;
    }
}
