using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>IM task type</summary> 
	[TypeConverterAttribute(typeof(ExpandableObjectConverter)), DataAttribute]
    public class ImTaskType : DeviceValueType
	{
        /// <summary>Type ID for ImTaskType</summary>
		public const ushort TypeId = 3597;
		/// <summary>
		/// TaskId is a plain enum, so it is serialized with WriteEnum and ReadEnum instead of
		/// ToBinaryStream and UnPack.
		/// </summary>
		private ImTask taskId;
		private TU8 commandHandle;
		/// <summary>Default constructor</summary>
        public ImTaskType()
		{
			// 0 is ImTask's default value whether or not the enum names a member for it.
			taskId = 0;
			commandHandle = new TU8();
		}
		/// <summary>Constructor allowing for initialization of parameters</summary>
		public ImTaskType(ImTask taskId, TU8 commandHandle )
		{
			this.taskId = taskId;
			this.commandHandle = commandHandle;
		}
		/// <summary>Type of task, e.g. Position, Measure etc</summary> 
        [Description("Type of task, e.g. Position, Measure etc")]
		public ImTask TaskId
		{
			get { return (ImTask)taskId; }
			set { taskId = (Brimeto.Sally.InstrumentManager.ImTask)value; }
		}
		/// <summary>Command handle of the request</summary> 
        [Description("Command handle of the request")]
		public TU8 CommandHandle
		{
			get { return commandHandle; }
			set { commandHandle = (TU8)value; }
		}
		/// <summary>Type ID for this class</summary> 
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		/// <summary>Calculates and returns the hash code for this object</summary> 
		/// <returns>The hash code for this object</returns> 
		public override Int32 GetHashCode()
		{
			// Constant hash. Task records equal under Equals always hash alike, whatever task and
			// handle they carry.
			return 0;
		}
		/// <summary>Checks whether this object is semantically equal to the parameter 
		/// object</summary> 
		/// <param name ="obj">The object to compare with</param> 
		/// <returns>True if obj is this type and all fields has the same value as this object, 
		/// otherwise false</returns> 
		public override Boolean Equals(object obj)
		{
			ImTaskType value;
			if (obj == null)
				return false;
			if (obj.GetType() == typeof(ImTaskType))
			{
				value = ((ImTaskType)(obj));
				// Enum equality compares the underlying values, and the command handle is compared
				// only if the task matches.
				if (!(taskId.Equals(value.taskId)))
					return false;
				if (!(commandHandle.Equals(value.commandHandle)))
					return false;
				return true;
			}

			return base.Equals(obj);
		}
		/// <summary>Checks whether two objects are semantically equal</summary> 
		/// <param name ="a">First object to compare</param> 
		/// <param name ="b">Second object to compare</param> 
		/// <returns>True if the two objects are semantically equal.</returns> 
		public static Boolean operator ==(ImTaskType a, ImTaskType b)
		{
			// Two nulls compare equal and a lone null on the left compares unequal. Otherwise
			// Equals decides, including for a null right side.
			if (((object)a == null) && ((object)b == null))
				return true;
			if (((object)a == null))
				return false;
			return a.Equals(b);
		}
		/// <summary>Checks whether two objects are not semantically equal</summary> 
		/// <param name ="a">First object to compare</param> 
		/// <param name ="b">Second object to compare</param> 
		/// <returns>True if the two objects are not semantically equal.</returns> 
		public static Boolean operator !=(ImTaskType a, ImTaskType b)
		{
			return !(a == b);
		}
		///<summary>Serializes the struct to a binary stream</summary>
		///<param name="writer">The stream to which the struct is serialized</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The enum goes first, then the command handle, and ParseBinaryStream reads them
				// in this order.
				CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.InstrumentManager.ImTask>(this.taskId, writer);
				this.commandHandle.ToBinaryStream(writer);
			}
			catch(Exception ) { throw; }
		}
		///<summary>De-serializes the struct from a binary stream</summary>
		///<param name="reader">The stream from which the struct is deserialized</param>
		///<param name="count">The number of bytes to expect in the stream</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
		{
			try
			{
				// The cast does not check that the value read names a defined ImTask member.
				taskId = (Brimeto.Sally.InstrumentManager.ImTask)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.InstrumentManager.ImTask>(reader);
				// If reading the handle fails, taskId already holds the newly read value and
				// Parsed is set to Failure.
				Brimeto.Types.Globals.UnPack<TU8>(reader, out commandHandle);
				Parsed = Brimeto.Types.ParsedStatus.Success;
			}
			catch(Exception ) { Parsed = Brimeto.Types.ParsedStatus.Failure; throw; }
		}
	}
}
