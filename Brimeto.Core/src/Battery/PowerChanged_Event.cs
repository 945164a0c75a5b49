/*
 * Carries a BatteryStatus as the entire payload of the PowerChanged event, which derives from
 * DeviceEventFromServer. Serialization and parsing are handed to the wrapped BatteryStatus, so the
 * event body is laid out like the BatteryStatus response body. Unlike the request and response
 * classes, it does not override DefaultTimeOut.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.Battery
{
	/// <func_type>Event</func_type>
	[DeviceEvent]
	public class  PowerChanged_Event :  DeviceEventFromServer <PowerChanged_Event>
	{
		#region Constants

		public const byte Id = 0x1;

		#region Fields

		BatteryStatus status;
		#endregion

		#region Default Constructor

		public PowerChanged_Event (

					)
		{
			// Starts from a BatteryStatus holding unknown and zero defaults, so the event can be
			// serialized before a real status is assigned.
			status = new BatteryStatus ();
			
		}
		#endregion



		#region Full Constructor

		/// <event_name>PowerChanged</event_name>
		public PowerChanged_Event (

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

		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		[DefaultValue(false)]
		public override bool IsInternal {
			get { return false; }
		}
		[Browsable(false)]
		public override string Func_Name {
			get { return "PowerChanged"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 96; }
		}
		#endregion

		#region Public methods

		public override void ToBinaryStream (BinaryWriter writer)
		{
			try {
				status.ToBinaryStream (writer);

			} catch (Exception ) {
				throw;
			}

		}
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try {

			// The status field takes whatever instance UnPack assigns; if UnPack throws, Parsed is
			// set to Error below and the exception is rethrown to the caller.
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
