/*
 * Request and response that move the instrument state machine, both with Id 17. The request
 * carries a target state and an expected current state. Both are StateId values, written with
 * CalrivoSerializeRoot.WriteEnum and read back with ReadEnum, target first and then expected. The
 * response has an empty body. Both classes return a DefaultTimeOut of 52, against 2 or 3 for the
 * other Supervisor calls here.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor 
{
	//SetState declarations
	[Request()]
	[Description("Request to set a given state in the state machine")]
	public class SetState_Request : DeviceRequest<SetState_Request> 
	{
		public const byte Id = 17;


		/// <summary>
		/// The state to move to.
		/// </summary>
		private StateId targetState;
		/// <summary>
		/// The state the sender believes is current. Per its description, it may be StateId.None.
		/// </summary>
		private StateId expectedState;
	
		public SetState_Request()
		{
			// Both fields default to StateId.None, so a default request sends None twice unless
			// the properties are set.
			this.targetState = StateId.None;
			this.expectedState = StateId.None;
		}
		public SetState_Request(StateId targetState, StateId expectedState)
		{
			this.targetState = targetState;
			// Stores the two enum values as given. Value types cannot be null, so ToBinaryStream
			// always has something to write.
			this.expectedState = expectedState;
		}
		
		/// <summary>
		/// State id of the requested state
		/// </summary>
		[Description("State id of the requested state")]
		public StateId TargetState
		{
			get { return this.targetState; }
			set { this.targetState = value; }
		}
		
		/// <summary>
		/// The expected current state that we think we are currently in (can be set to StateId None).
		/// </summary>
		[Description("The expected current state that we think we are currently in (can be set to StateId None).")]
		public StateId ExpectedState
		{
			get { return this.expectedState; }
			set { this.expectedState = value; }
		}




		#region DeviceRequest<SetState_Request> Members

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 17; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetState"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			// 52, matching SetState_Response. Every other class in these Supervisor files uses 2
			// or 3.
			get { return 52; }
		}

		#endregion

		#region DeviceValueType Members
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
	
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Target is written before expected. Swapping these lines would swap the meaning
				// of the two fields on the wire.
				CalrivoSerializeRoot.WriteEnum<StateId>(this.targetState, writer);
				CalrivoSerializeRoot.WriteEnum<StateId>(this.expectedState, writer);
			}
			catch (Exception)
			{
				throw;	
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads in the same order as ToBinaryStream and casts each ReadEnum result back to
				// StateId.
				this.targetState = (StateId)CalrivoSerializeRoot.ReadEnum<StateId>(reader);
				this.expectedState = (StateId)CalrivoSerializeRoot.ReadEnum<StateId>(reader);
	
				// Reached only after both enums have been read.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Fail;
				throw;
			}
		}

		#endregion //DeviceValueType Members
	}
	[Response()]
	[Description("Request to set a given state in the state machine")]
	public class SetState_Response : DeviceResponse<SetState_Response> 
	{
		public const byte Id = 17;
		
	
		public SetState_Response()
		{
		}
		






		#region DeviceResponse Members
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 17; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetState"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 52; }
		}
		#endregion

		#region DeviceValueType Members

		/// <summary>
		/// The response is an empty body, so nothing is written.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
	
			}
			catch (Exception)
			{
				throw;	
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
	
				// No fields to read, so parsing succeeds without consuming any bytes.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Fail;
				throw;
			}
		}

		#endregion //DeviceValueType Members
	}


}
