using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// Sends the CPLD a request to set or reset an indiviual pin.
	/// </summary>
[Request()]
	public class SetCpldPin_Request : DeviceRequest<SetCpldPin_Request>
	{
		/// <summary>
		/// Identifier of SetCpldPin_Request
		/// </summary>
		public const byte Id = 9;
		/// <summary>
		/// Pin to set in the CPLD.
		/// </summary>
		private CpldPin pin;
		/// <summary>
		/// State of the pin.
		/// </summary>
		private TBool state;

		/// <summary>
		/// Construct a instance with default.
		/// </summary>
public SetCpldPin_Request()
		{
			// The default pin is Cdrst and the default state is a fresh TBool, so a request built
			// with no arguments still targets a concrete pin.
			pin = CpldPin.Cdrst;
			state	= new TBool();
		}
		/// <summary>
		/// Construct a instance with parameters.
		/// </summary>
public SetCpldPin_Request(CpldPin pin,TBool state)
		{
			// The state is stored as given. The serializer calls state.ToBinaryStream, so the
			// stored value must be usable there.
			this.pin = pin;
			this.state = state;
		}
		/// <summary>
		/// Pin to set in the CPLD.
		/// </summary>
[Description(null)]
public CpldPin Pin { get { return pin; } set { pin = value; } }		/// <summary>
		/// State of the pin.
		/// </summary>
[Description(null)]
public TBool State { get { return state; } set { state = value; } }		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of SetCpldPin_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 9; } }		/// <summary>
		/// Name of SetCpldPin_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "SetCpldPin"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of SetCpldPin_Request.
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
				// The wire order is pin enum first, then the state. ParseBinaryStream reads them
				// back in exactly this order.
				CalrivoSerializeRoot.WriteEnum<CpldPin>(pin, writer);
				state.ToBinaryStream(writer);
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
				// Pin is read before state to mirror ToBinaryStream. Swapping them would misalign
				// every following byte.
				pin = (CpldPin)CalrivoSerializeRoot.ReadEnum<CpldPin>(reader);				Globals.UnPack(reader, out state);				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// A failure here can leave pin updated but state stale, which is why Parsed is set
				// to Exception before the rethrow.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
