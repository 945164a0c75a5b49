/*
 * Describes a battery-status request whose binary body is empty: it writes no bytes and reads
 * none, and only supplies its function id, name, interface id and default timeout to the
 * DeviceRequest base. Its Id, Func_Name and Func_InterfaceId have the same values as those of
 * BatteryStatus_Response.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.Battery
{
	/// <func_type>Request</func_type>
	[Request]
	public class  BatteryStatus_Request :  DeviceRequest <BatteryStatus_Request>
	{
		#region Constants

		public const byte Id = 0x1;

		#region Default Constructor

		/// <request_name>BatteryStatus</request_name>
		public BatteryStatus_Request (

					)
		{
			
			
		}
		#endregion


		#region Overridden properties

		[DefaultValue(false)]
		public override bool IsInternal {
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		[Browsable(false)]
		public override string Func_Name {
			get { return "BatteryStatus"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 96; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return (TU16)2; }
		}
		#endregion

		#region Public methods

		public override void ToBinaryStream (BinaryWriter writer)
		{
			// Nothing is written, so the serialized request body has zero length.
			try {

			} catch (Exception ) {
				throw;
			}

		}
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try {



				// No bytes are consumed, and the request counts as fully parsed.
				this.Parsed = ParsedStatus.Full;
			} catch (Exception ) {
				this.Parsed = ParsedStatus.Error;
				throw;
			}

		}
		#endregion
		#endregion

	}
}
