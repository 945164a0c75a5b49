/*
 * Carries the reply to GetRunningTasks as a single TArray of ImTaskType values. The ImTasks
 * property converts between that TArray and a plain ImTaskType array in both directions.
 * Serialising and parsing work on the TArray directly, and it writes and reads itself. Parsed
 * becomes FullyParsed only after the array unpacks; an exception sets it to NotParsed and is
 * rethrown.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	//######################################################################################################################
	[Description("Requests which tasks that are running in Im, can be used when regaining connection")]
	[ResponseAttribute()]
	public class GetRunningTasks_Response : DeviceResponse<GetRunningTasks_Response>
	{	
		public const byte Id = 0x11;

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		
		[BrowsableAttribute(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}
				
		[BrowsableAttribute(false)]
		public override string Func_Name
		{
			get { return "GetRunningTasks"; }
		}
		
		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x30; }
		}
		
		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; } // no default timeout
		}

		/// <summary>
		/// Holds the task list in its wire form; the default constructor starts it as a new TArray.
		/// </summary>
		TArray<InstrumentManager.ImTaskType> imTasks;
		
		/// <summary>
		/// The running tasks in Im
		/// </summary> 
		[DescriptionAttribute("The running tasks in Im")]
		public InstrumentManager.ImTaskType[] ImTasks
		{
			// The getter and setter rely on TArray's explicit conversions to and from
			// ImTaskType[].
			get { return (InstrumentManager.ImTaskType[])imTasks; }
			set { imTasks = (TArray<InstrumentManager.ImTaskType>)value; }
		}
		
		//******************************************************************************************************************
		public GetRunningTasks_Response()
		{
			imTasks = new TArray<InstrumentManager.ImTaskType>();
		}
		
		/// <summary>
		/// Stores the given TArray as it is; no conversion takes place on this path.
		/// </summary>
		public GetRunningTasks_Response(TArray<InstrumentManager.ImTaskType> imTasks)
		{
			this.imTasks = imTasks;
		}

		//******************************************************************************************************************
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The whole payload is the array's own encoding, so the wire layout is whatever
				// TArray.ToBinaryStream produces.
				imTasks.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

	  	//******************************************************************************************************************
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Unpacks straight into imTasks, replacing whatever a constructor or the setter
				// put there.
				Globals.UnPack<TArray<InstrumentManager.ImTaskType>>(reader, out imTasks);

			    Parsed = ParsedStatus.FullyParsed;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.NotParsed;
			    throw;
			}
		}
	}
}
