using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest {
	/// <summary>Temperature on RFE board.</summary>
	[Description("Temperature on RFE board.")]
	[Brimeto.Types.Request]
	public class RfeTemperatureRead_Request
		: Brimeto.Types.Devices.DeviceRequest<RfeTemperatureRead_Request> {

		/// <summary>
		/// Id of the function RfeTemperatureRead
		/// </summary>
		public const byte Id = 148;

		
		/// <summary>
		/// The request carries no arguments, so its payload is empty and only the function id and
		/// interface id identify it on the wire.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "RfeTemperatureRead"; } }

		/// <summary>
		/// Every message in this interface returns 21 here; a request and its reply must agree on
		/// both interface id and function id.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		/// <summary>
		/// The same timeout is used by the request and the response. Keep the pair in step when
		/// changing it.
		/// </summary>
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			get { return 1; }
		}

		public RfeTemperatureRead_Request () {}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			// Nothing is written, so the serialised request body is zero bytes long.
			try {
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Parse the binary data stream into this objects properties.
		/// </summary>
		/// <param name="reader"> <see cref="BinaryReader"/> </param>
		/// <param name="count">
		/// The length of the Stream.
		/// </param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			// With no fields to read, parsing always succeeds and never touches the reader or
			// count.
			try {			
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
	
	/// <summary>Temperature on RFE board.</summary>
	[Description("Temperature on RFE board.")]
	[Brimeto.Types.Response]
	public class RfeTemperatureRead_Response
		: Brimeto.Types.Devices.DeviceResponse<RfeTemperatureRead_Response> {

		/// <summary>
		/// Id of the function RfeTemperatureRead
		/// </summary>
		public const byte Id = 148;

		
		/// <summary>
		/// The constructor without arguments fills this with an empty instance so that
		/// ToBinaryStream never meets a null field. The constructor with an argument stores
		/// whatever it is given, which may be null.
		/// </summary>
		private Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureData;

		/// <summary>Temperature in Celcius</summary>
		[Description("Temperature in Celcius")]
		public Brimeto.Sally.Mx35Test.I2cTemperatureData TemperatureData {
			set { temperatureData = value; }
			get { return temperatureData; }
		}
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "RfeTemperatureRead"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			get { return 1; }
		}

		public RfeTemperatureRead_Response () {
			temperatureData = new Brimeto.Sally.Mx35Test.I2cTemperatureData();
		}

		public RfeTemperatureRead_Response (
				Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureData) {
			this.temperatureData = temperatureData;
		}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			// The reply body is exactly the serialised temperature data, with no length prefix or
			// extra header.
			try {
				// TemperatureData 
				temperatureData.ToBinaryStream(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Parse the binary data stream into this objects properties.
		/// </summary>
		/// <param name="reader"> <see cref="BinaryReader"/> </param>
		/// <param name="count">
		/// The length of the Stream.
		/// </param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try {			
				// TemperatureData
				Brimeto.Types.Globals.UnPack(reader, out temperatureData);
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				// The status is marked incomplete before rethrowing, so a caller that catches the
				// exception can tell a short or broken buffer from a parsed one.
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
}
