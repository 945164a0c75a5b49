/*
 * Request and response for unlocking an instrument access level, both with Id 16. The request
 * sends the requested InstrumentAccessLevel through CalrivoSerializeRoot.WriteEnum, followed by a
 * TU32 key. ParseBinaryStream reads these back in the same order, the enum with ReadEnum and the
 * key with Globals.UnPack. The response has an empty body. Both classes use a DefaultTimeOut of 3
 * and report IsInternal as false.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor 
{
	//UnlockAccessLevel declarations
	[Request()]
	[Description("As part of the connect sequence, each client must unlock instrument to a specified access level. \nThe access level is later used to determine what functionality should be available to the client.")]
	public class UnlockAccessLevel_Request : DeviceRequest<UnlockAccessLevel_Request> 
	{
		public const byte Id = 16;


		/// <summary>
		/// The level being asked for, sent as an enum ahead of the key.
		/// </summary>
		private Brimeto.Core.CommonTypes.InstrumentAccessLevel requestedLevel;
		/// <summary>
		/// The unlock key, serialized by its own TU32 ToBinaryStream.
		/// </summary>
		private TU32 key;
	
		public UnlockAccessLevel_Request()
		{
			// Defaults to InstrumentAccessLevel.Locked with a fresh TU32 key, so a default request
			// serializes without nulls.
			this.requestedLevel = Brimeto.Core.CommonTypes.InstrumentAccessLevel.Locked;
			this.key = new TU32();
		}
		public UnlockAccessLevel_Request(Brimeto.Core.CommonTypes.InstrumentAccessLevel requestedLevel, TU32 key)
		{
			// Stores both values as given. The key must be non-null, because ToBinaryStream calls
			// into it.
			this.requestedLevel = requestedLevel;
			this.key = key;
		}
		
		/// <summary>
		/// Requested access level to unlock
		/// </summary>
		[Description("Requested access level to unlock")]
		public Brimeto.Core.CommonTypes.InstrumentAccessLevel RequestedLevel
		{
			get { return this.requestedLevel; }
			set { this.requestedLevel = value; }
		}
		
		/// <summary>
		/// Key used to unlock the requested access level. Generated from an access code.
		/// </summary>
		[Description("Key used to unlock the requested access level. Generated from an access code.")]
		public TU32 Key
		{
			get { return this.key; }
			// The setter stores the key object without any check or copy.
			set { this.key = value; }
		}




		#region DeviceRequest<UnlockAccessLevel_Request> Members

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 16; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "UnlockAccessLevel"; }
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
	
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Level first, then key. ParseBinaryStream relies on this order to tell the enum
				// bytes from the key bytes.
				CalrivoSerializeRoot.WriteEnum<Brimeto.Core.CommonTypes.InstrumentAccessLevel>(this.requestedLevel, writer);
				this.key.ToBinaryStream(writer);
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
				// Reads the level with ReadEnum and casts it back to InstrumentAccessLevel, then
				// unpacks the key into a new TU32.
				this.requestedLevel = (Brimeto.Core.CommonTypes.InstrumentAccessLevel)CalrivoSerializeRoot.ReadEnum<Brimeto.Core.CommonTypes.InstrumentAccessLevel>(reader);
				Globals.UnPack(reader, out this.key);
	
				// Set only once both the level and the key have been read.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Marks the failure before rethrowing, so callers can inspect Parsed after
				// catching the exception.
				Parsed = ParsedStatus.Fail;
				throw;
			}
		}

		#endregion //DeviceValueType Members
	}
	[Response()]
	[Description("As part of the connect sequence, each client must unlock instrument to a specified access level. \nThe access level is later used to determine what functionality should be available to the client.")]
	public class UnlockAccessLevel_Response : DeviceResponse<UnlockAccessLevel_Response> 
	{
		public const byte Id = 16;
		
	
		public UnlockAccessLevel_Response()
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
			get { return 16; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "UnlockAccessLevel"; }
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

		/// <summary>
		/// The response has no fields, so nothing is written.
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
	
				// Nothing to read, so the response is always marked as parsed.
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
