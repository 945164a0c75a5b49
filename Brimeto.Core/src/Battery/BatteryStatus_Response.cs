/*
 * Wraps one BatteryStatus as the whole payload of the BatteryStatus response and hands both
 * sending and receiving to that object's own serialization. The default constructor fills the
 * payload with a BatteryStatus holding unknown or zero values, so a freshly built response can be
 * serialized without a null status. The full constructor and the Status setter store whatever
 * reference they are given.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.Battery
{
	/// <func_type>Response</func_type>
	[Response]
	public class  BatteryStatus_Response :  DeviceResponse <BatteryStatus_Response>
	{
		#region Constants

		public const byte Id = 0x1;

		#region Fields

		BatteryStatus status;
		#endregion

		#region Default Constructor

		/// <response_name>BatteryStatus</response_name>
		public BatteryStatus_Response (

					)
		{
			status = new BatteryStatus ();
			
		}
		#endregion



		#region Full Constructor

		/// <response_name>BatteryStatus</response_name>
		public BatteryStatus_Response (

			 //BatteryStatus status - Battery status information
			 BatteryStatus status
							)
		{
			
			

			this.status = status;
			
		}
		#endregion


		#region Properties

		/// <table>
		/// <prop_name>Status</prop_name>
		/// <prop_desc>Battery status information</prop_desc>
		/// <prop_type>BatteryStatus</prop_type>
		/// </table>
		[Description("Battery status information")]
		public BatteryStatus Status {
			get{ return status;}
			set{status = value;}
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
			try {
				// Status must be non-null here, and the payload bytes are exactly what
				// BatteryStatus writes for its fields.
				status.ToBinaryStream (writer);

			} catch (Exception ) {
				throw;
			}

		}
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try {

			// Because this is an out argument, the status field takes whatever instance UnPack
			// assigns rather than being filled in place; if UnPack throws, Parsed becomes Error
			// and the exception is rethrown.
			Globals.UnPack<BatteryStatus> (reader, out status);
	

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
