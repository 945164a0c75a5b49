using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest {
	/// <summary>Read value for potentiometer on RFE board that control APD voltage. </summary>
	[Description("Read value for potentiometer on RFE board that control APD voltage.")]
	[Brimeto.Types.Request]
	public class RfePotRead_Request
		: Brimeto.Types.Devices.DeviceRequest<RfePotRead_Request> {

		/// <summary>
		/// Id of the function RfePotRead
		/// </summary>
		public const byte Id = 149;

		
		/// <summary>
		/// These fields go onto the wire in declaration order. ToBinaryStream and ParseBinaryStream
		/// must keep the same order, Pot, InternalPotIndex, EeProm, or the device will read the
		/// wrong fields.
		/// </summary>
		private Brimeto.Sally.EdmTest.RfePotentiometerId pot;
		private Brimeto.Sally.EdmTest.RfeInternalPotentiometerId internalPotIndex;
		private Brimeto.Types.TBool eeProm;

		/// <summary>Indicates which MCP4661 to read (TempComp or ApdVolt)</summary>
		[Description("Indicates which MCP4661 to read (TempComp or ApdVolt)")]
		public Brimeto.Sally.EdmTest.RfePotentiometerId Pot {
			set { pot = value; }
			get { return pot; }
		}

		/// <summary>Indicates which pot in selected MCP4661 to read (P0 or P1)</summary>
		[Description("Indicates which pot in selected MCP4661 to read (P0 or P1)")]
		public Brimeto.Sally.EdmTest.RfeInternalPotentiometerId InternalPotIndex {
			set { internalPotIndex = value; }
			get { return internalPotIndex; }
		}

		/// <summary>Set to True if you want to read the stored start value for the pot,
		/// the value set when the potentiometer is powered up.
		/// Set to false if you want the now active value of the pot.
		/// </summary>
		[Description("Set to True if you want to read the stored start value for the pot,\nthe value set when the potentiometer is powered up.\nSet to false if you want the now active value of the pot.")]
		public Brimeto.Types.TBool EeProm {
			set { eeProm = value; }
			get { return eeProm; }
		}
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "RfePotRead"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			get { return 1; }
		}

		/// <summary>
		/// The defaults select the first pot, its P0 wiper and the active value, not the stored
		/// one.
		/// </summary>
		public RfePotRead_Request () {
			pot = Brimeto.Sally.EdmTest.RfePotentiometerId.TempComp;
			internalPotIndex = Brimeto.Sally.EdmTest.RfeInternalPotentiometerId.P0;
			eeProm = new Brimeto.Types.TBool(false);
		}

		/// <summary>
		/// The arguments are stored as given and are not checked. A null eeProm fails only later,
		/// in ToBinaryStream.
		/// </summary>
		public RfePotRead_Request (Brimeto.Sally.EdmTest.RfePotentiometerId pot, Brimeto.Sally.EdmTest.RfeInternalPotentiometerId internalPotIndex, Brimeto.Types.TBool eeProm) {
			this.pot = pot;
			this.internalPotIndex = internalPotIndex;
			this.eeProm = eeProm;
		}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			// Each enum is written through WriteEnum. ReadEnum must use the same encoding on the
			// parse side for the round trip to hold.
			try {
				// Pot 
				Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum(pot, writer);
				// InternalPotIndex 
				Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum(internalPotIndex, writer);
				// EeProm 
				eeProm.ToBinaryStream(writer);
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
				// Pot
				pot = 		(Brimeto.Sally.EdmTest.RfePotentiometerId) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.EdmTest.RfePotentiometerId>(reader);
				// InternalPotIndex
				internalPotIndex = 		(Brimeto.Sally.EdmTest.RfeInternalPotentiometerId) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.EdmTest.RfeInternalPotentiometerId>(reader);
				// EeProm
				Brimeto.Types.Globals.UnPack(reader, out eeProm);
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				// Fields read before the failure keep their new values, while the later ones keep
				// their old values.
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
	
	/// <summary>Read value for potentiometer on RFE board that control APD voltage. </summary>
	[Description("Read value for potentiometer on RFE board that control APD voltage.")]
	[Brimeto.Types.Response]
	public class RfePotRead_Response
		: Brimeto.Types.Devices.DeviceResponse<RfePotRead_Response> {

		/// <summary>
		/// Id of the function RfePotRead
		/// </summary>
		public const byte Id = 149;

		
		/// <summary>
		/// The range stated in the description is not checked here. Any TU16 value is carried
		/// through as it stands.
		/// </summary>
		private Brimeto.Types.TU16 value;

		/// <summary>A value between 0 and 256</summary>
		[Description("A value between 0 and 256")]
		public Brimeto.Types.TU16 Value {
			set { this.value = value; }
			get { return value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "RfePotRead"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			get { return 1; }
		}

		/// <summary>
		/// An empty TU16 is created so that a reply built with no arguments can still serialise.
		/// </summary>
		public RfePotRead_Response () {
			value = new Brimeto.Types.TU16();
		}

		public RfePotRead_Response (
				Brimeto.Types.TU16 value) {
			this.value = value;
		}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			try {
				// Value 
				value.ToBinaryStream(writer);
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
				// Value
				Brimeto.Types.Globals.UnPack(reader, out value);
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
}
