/*
 * Builds and parses the two messages of function 19 on interface 255. The request carries a device
 * type, a device serial and option flags, which ToBinaryStream writes and ParseBinaryStream reads
 * back in that fixed order through each field's own encoder and Globals.UnPack. The response
 * carries no payload, so any reply with this Id parses to Success. Both sides use the same default
 * timeout of 3.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor 
{
	//RebootDevice declarations
	[Request()]
	[Description("Shut down links and reboot device")]
	public class RebootDevice_Request : DeviceRequest<RebootDevice_Request> 
	{
		/// <summary>
		/// Function 19; shares this Id with RebootDevice_Response.
		/// </summary>
		public const byte Id = 19;


		private TU8 deviceType;
		private TU32 deviceSerial;
		private TU8 optionFlags;
	
		/// <summary>
		/// Each field gets a fresh value so that a request built without arguments can still be
		/// written.
		/// </summary>
		public RebootDevice_Request()
		{
			this.deviceType = new TU8();
			this.deviceSerial = new TU32();
			this.optionFlags = new TU8();
		}
		/// <summary>
		/// Arguments are stored as given; a null one stays null, and ToBinaryStream then throws
		/// when it reaches that field.
		/// </summary>
		public RebootDevice_Request(TU8 deviceType, TU32 deviceSerial, TU8 optionFlags)
		{
			this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
			this.optionFlags = optionFlags;
		}
		
		[Description(null)]
		public TU8 DeviceType
		{
			get { return this.deviceType; }
			set { this.deviceType = value; }
		}
		
		[Description(null)]
		public TU32 DeviceSerial
		{
			get { return this.deviceSerial; }
			set { this.deviceSerial = value; }
		}
		
		[Description(null)]
		public TU8 OptionFlags
		{
			get { return this.optionFlags; }
			set { this.optionFlags = value; }
		}




		#region DeviceRequest<RebootDevice_Request> Members

		[Browsable(false)]
		public override byte Func_Id
		{
			// Must stay equal to the Id constant, or the request and response no longer match.
			get { return 19; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "RebootDevice"; }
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
				// Wire layout is device type, then serial, then option flags, in the widths of
				// TU8, TU32 and TU8; ParseBinaryStream reads them in the same order.
				this.deviceType.ToBinaryStream(writer);
				this.deviceSerial.ToBinaryStream(writer);
				this.optionFlags.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;	
			}
		}

		/// <summary>
		/// The count argument is not used; each UnPack reads only as far as its own field's
		/// encoding.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out this.deviceType);
				Globals.UnPack(reader, out this.deviceSerial);
				Globals.UnPack(reader, out this.optionFlags);
	
				// Success is set only after all three fields are read; if reading fails midway,
				// earlier fields may already hold new values.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// The failure is recorded, then the same exception goes on to the caller.
				Parsed = ParsedStatus.Fail;
				throw;
			}
		}

		#endregion //DeviceValueType Members
	}
	[Response()]
	[Description("Shut down links and reboot device")]
	public class RebootDevice_Response : DeviceResponse<RebootDevice_Response> 
	{
		public const byte Id = 19;
		
	
		/// <summary>
		/// The reply has no payload, so it only confirms that the request was accepted.
		/// </summary>
		public RebootDevice_Response()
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
			get { return 19; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "RebootDevice"; }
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
	
				// Reads nothing, so it reports Success whatever bytes follow in the reader.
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
