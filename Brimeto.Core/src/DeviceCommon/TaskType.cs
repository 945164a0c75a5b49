using System.ComponentModel;

namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
    /// Unique indentifier for a task on an instrument. The id is used in functions to indentify the task.
	/// </summary>
    public enum TaskType : uint
    {
		None = 0,
		/// <summary>
        /// Blocking Task; Two tasks of this type can not run simultaneosly 
		/// </summary>
        [Description("Blocking Task; Two tasks of this type can not run simultaneosly ")]
		Command = 1,
		/// <summary>
        /// Non blocking task, can run simultaneosly with a command task
		/// </summary>
        [Description("Non blocking task, can run simultaneosly with a command task")]
		Background = 2,
		/// <summary>
        /// Stops blocking or/and CommandTasks
		/// </summary>
        [Description("Stops blocking or/and CommandTasks")]
		All = 255
    }
}
