using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// Starts the AngularTestEvent output at the specified interval (ms). 0 = off.
	/// </summary>
[Request()]
[Description("Starts the AngularTestEvent output at the specified interval (ms). 0 = off.")]
	public class SetAngularTestEventRate_Request : DeviceRequest<SetAngularTestEventRate_Request>
	{
		/// <summary>
		/// Identifier of SetAngularTestEventRate_Request
		/// </summary>
		public const byte Id = 11;
		/// <summary>
		/// The interval in ms, per the class description. A value of 0 turns the AngularTestEvent
		/// output off.
		/// </summary>
		private TU32 period;

		/// <summary>
		/// Construct a instance with default.
		/// </summary>
public SetAngularTestEventRate_Request()
		{
			// A default TU32 is used. If that holds zero, a no-argument request would switch the
			// event off rather than start it.
			period	= new TU32();
		}
		/// <summary>
		/// Construct a instance with parameters.
		/// </summary>
public SetAngularTestEventRate_Request(TU32 period)
		{
			// The period is stored as given. For example, 100 would request one event every 100
			// ms.
			this.period = period;
		}
[Description(null)]
public TU32 Period { get { return period; } set { period = value; } }		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of SetAngularTestEventRate_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 11; } }		/// <summary>
		/// Name of SetAngularTestEventRate_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "SetAngularTestEventRate"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of SetAngularTestEventRate_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }		/// <summary>
		/// Serialize the object into a binary writer.
		/// </summary>
		/// <param name="writer">Buffer streaming.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The payload is only the TU32 period.
				period.ToBinaryStream(writer);
			}
			catch(System.Exception )
			{
				throw;
			}
		}		/// <summary>
		/// Parse a binary reader to the object.
		/// </summary>
		/// <param name="reader">Buffer streaming.</param>
		/// <param name="count">Buffer length.</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The period is read back with Globals.UnPack, mirroring period.ToBinaryStream.
				Globals.UnPack(reader, out period);				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// Parsed is recorded as failed before the exception propagates.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
