/*
 * Defines request 217 on interface 2, which names a task to abort by its TaskType and a 32-bit
 * handle. The type is written first through CalrivoSerializeRoot.WriteEnum, and the handle second
 * through its own ToBinaryStream. ParseBinaryStream reads them in the same order with ReadEnum and
 * Globals.UnPack, so reordering one side breaks the other. Parsed is set to Ok only after both
 * reads succeed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
  	/// <summary>
	/// Daughter class of DeviceRequest.
	/// </summary>
	[Request]
	[Description("The requested task is aborted, and a event is generated. The event sent depends on which task was aborted")]
	public class Stop_Request : DeviceRequest<Stop_Request>
	{
		public const byte Id = 217;
		private TaskType taskType;
		private TU32 taskHandle;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public Stop_Request()
		{
			// A default request names TaskType.None and a fresh TU32 handle, so it can be
			// serialized without null fields.
			taskType = TaskType.None;
			taskHandle = new TU32();
		}

		/// <summary>
		/// Contructor, initializes values from paramerters.
		/// </summary>
		/// <param name="taskHandle">BackgroundTaskId | handle</param>
		public Stop_Request(TaskType taskType, TU32 taskHandle)
		{
			this.taskType = taskType;
			this.taskHandle = taskHandle;
		}
        
		[Description("")]
		public TaskType TaskType
		{
			get { return taskType; }
			set { taskType = value; }
		}
		/// <summary>
		/// BackgroundTaskId | handle
		/// </summary>
		[Description("BackgroundTaskId | handle")]
		public TU32 TaskHandle
		{
			get { return taskHandle; }
			set { taskHandle = value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		[Browsable(false)]
		public override byte Func_Id { get { return 217; } }
		[Browsable(false)]
		public override string Func_Name { get { return "Stop"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 2; } }
        
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{ try {
			CalrivoSerializeRoot.WriteEnum<TaskType>(taskType, writer);

			taskHandle.ToBinaryStream(writer);
		
		} catch (Exception)          
			{            
				throw;            
			}
		}
        
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{ try {
				// The result of ReadEnum is cast back to TaskType. The enum must be read before
				// the handle because that is the order ToBinaryStream writes them.
				taskType = (TaskType) CalrivoSerializeRoot.ReadEnum<TaskType>(reader);

				Globals.UnPack(reader, out taskHandle);
				

			/* Set parse-flag to valid */
				Parsed = ParsedStatus.Ok;
			
			} catch (Exception) {
				// Flags the request as failed and rethrows. If only the handle read failed,
				// taskType already holds the newly read value.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
