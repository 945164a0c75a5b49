/*
 * Request and response for reading the current state of the instrument state machine, both with Id
 * 18. The request has no body. The response carries a single TU8 state id, which is written and
 * read as its only field.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor 
{
	//GetState declarations
	[Request()]
	[Description("Request to get the current state in the instrument state machiune.")]
	public class GetState_Request : DeviceRequest<GetState_Request> 
	{
		/// <summary>
		/// Matches Func_Id and the Id of GetState_Response.
		/// </summary>
		public const byte Id = 18;
		
	
		public GetState_Request()
		{
		}
		






		#region DeviceRequest<GetState_Request> Members

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 18; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetState"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}

		#endregion

		#region DeviceValueType Members
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
	
		/// <summary>
		/// No payload, so nothing is written.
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
	
				// Nothing to read, so parsing always reports success.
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
	[Description("Request to get the current state in the instrument state machiune.")]
	public class GetState_Response : DeviceResponse<GetState_Response> 
	{
		public const byte Id = 18;
		

		/// <summary>
		/// Kept as a raw TU8, unlike the StateId enum that SetState_Request sends.
		/// </summary>
		private TU8 stateId;
	
		public GetState_Response()
		{
			// Fresh TU8 so a default response serializes without a null field.
			this.stateId = new TU8();
		}
		public GetState_Response(TU8 stateId)
		{
			this.stateId = stateId;
		}
		
		/// <summary>
		/// The state id of the current state.
		/// </summary>
		[Description("The state id of the current state.")]
		public TU8 StateId
		{
			get { return this.stateId; }
			set { this.stateId = value; }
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
			get { return 18; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetState"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}
		#endregion

		#region DeviceValueType Members

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The whole response body is this one value.
				this.stateId.ToBinaryStream(writer);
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
				// Replaces stateId with the value read. Success follows only if this read does not
				// throw.
				Globals.UnPack(reader, out this.stateId);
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
