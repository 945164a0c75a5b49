using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// Sends the CPLD a request to pulse an indiviual pin.
	/// </summary>
[Request()]
	public class PulseCpldPin_Request : DeviceRequest<PulseCpldPin_Request>
	{
		/// <summary>
		/// Identifier of PulseCpldPin_Request
		/// </summary>
		public const byte Id = 10;
		/// <summary>
		/// Pin to pulse in the CPLD.
		/// </summary>
		private CpldPin pin;
		/// <summary>
		/// Makes a 1 ms pulse according to polarity
		/// </summary>
		private TBool polarity;

		/// <summary>
		/// Construct a instance with default.
		/// </summary>
public PulseCpldPin_Request()
		{
			// Defaults mirror SetCpldPin_Request: pin Cdrst and a new TBool for polarity.
			pin = CpldPin.Cdrst;
			polarity	= new TBool();
		}
		/// <summary>
		/// Construct a instance with parameters.
		/// </summary>
public PulseCpldPin_Request(CpldPin pin,TBool polarity)
		{
			// Per the field's own comment, polarity selects the direction of the 1 ms pulse, not
			// whether a pulse happens.
			this.pin = pin;
			this.polarity = polarity;
		}
		/// <summary>
		/// Pin to pulse in the CPLD.
		/// </summary>
[Description(null)]
public CpldPin Pin { get { return pin; } set { pin = value; } }		/// <summary>
		/// Makes a 1 ms pulse according to polarity
		/// </summary>
[Description("Makes a 1 ms pulse according to polarity")]
public TBool Polarity { get { return polarity; } set { polarity = value; } }		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of PulseCpldPin_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 10; } }		/// <summary>
		/// Name of PulseCpldPin_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "PulseCpldPin"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of PulseCpldPin_Request.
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
				// The layout is the same as SetCpldPin: pin enum, then a TBool. Only Func_Id 10
				// distinguishes the two messages.
				CalrivoSerializeRoot.WriteEnum<CpldPin>(pin, writer);
				polarity.ToBinaryStream(writer);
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
				// Pin is read first and polarity second, matching the write order.
				pin = (CpldPin)CalrivoSerializeRoot.ReadEnum<CpldPin>(reader);				Globals.UnPack(reader, out polarity);				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// A partial read may have already replaced pin, so Parsed marks the instance as
				// failed.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
