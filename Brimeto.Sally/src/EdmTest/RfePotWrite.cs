using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest {
	/// <summary>Set or store a value to a certain potentiometer. 
	/// Set a value that will be a new position for the wiper of the potetiometer.
	/// Or store a value that will be a new start position for the wiper when the pot is powered up. </summary>
	[Description("Set or store a value to a certain potentiometer.\nSet a value that will be a new position for the wiper of the potetiometer.\nOr store a value that will be a new start position for the wiper when the pot is powered up.")]
	[Brimeto.Types.Request]
	public class RfePotWrite_Request
		: Brimeto.Types.Devices.DeviceRequest<RfePotWrite_Request> {

		/// <summary>
		/// Id of the function RfePotWrite
		/// </summary>
		public const byte Id = 150;

		
		/// <summary>
		/// The wire order is Pot, InternalPotIndex, EeProm, Value. It matches the read request with
		/// Value appended, so any change must be made on both sides.
		/// </summary>
		private Brimeto.Sally.EdmTest.RfePotentiometerId pot;
		private Brimeto.Sally.EdmTest.RfeInternalPotentiometerId internalPotIndex;
		private Brimeto.Types.TBool eeProm;
		private Brimeto.Types.TU16 value;

		/// <summary>
		/// A null description leaves this property without help text in property grids, unlike the
		/// other fields.
		/// </summary>
		[Description(null)]
		public Brimeto.Sally.EdmTest.RfePotentiometerId Pot {
			set { pot = value; }
			get { return pot; }
		}

		/// <summary>Indicates which pot in selected MCP4661 to write (P0 or P1)</summary>
		[Description("Indicates which pot in selected MCP4661 to write (P0 or P1)")]
		public Brimeto.Sally.EdmTest.RfeInternalPotentiometerId InternalPotIndex {
			set { internalPotIndex = value; }
			get { return internalPotIndex; }
		}

		/// <summary>Set to True if you want to store a start value for the pot in EEProm,
		/// The value stored is used when the potentiometer is powered up.
		/// Set to false if you want to set a new active value of the pot.</summary>
		[Description("Set to True if you want to store a start value for the pot in EEProm,\nThe value stored is used when the potentiometer is powered up.\nSet to false if you want to set a new active value of the pot.")]
		public Brimeto.Types.TBool EeProm {
			set { eeProm = value; }
			get { return eeProm; }
		}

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
		public override string Func_Name { get { return "RfePotWrite"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			get { return 1; }
		}

		/// <summary>
		/// With the defaults, this writes an active value of zero to P0 of the first pot, not to
		/// EEPROM.
		/// </summary>
		public RfePotWrite_Request () {
			pot = Brimeto.Sally.EdmTest.RfePotentiometerId.TempComp;
			internalPotIndex = Brimeto.Sally.EdmTest.RfeInternalPotentiometerId.P0;
			eeProm = new Brimeto.Types.TBool(false);
			value = new Brimeto.Types.TU16();
		}

		/// <summary>
		/// The arguments are stored as references without copying or null checks.
		/// </summary>
		public RfePotWrite_Request (Brimeto.Sally.EdmTest.RfePotentiometerId pot, Brimeto.Sally.EdmTest.RfeInternalPotentiometerId internalPotIndex, Brimeto.Types.TBool eeProm, Brimeto.Types.TU16 value) {
			this.pot = pot;
			this.internalPotIndex = internalPotIndex;
			this.eeProm = eeProm;
			this.value = value;
		}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			// Value is written last, after the flag that picks between setting the active wiper
			// and storing the power-up value.
			try {
				// Pot 
				Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum(pot, writer);
				// InternalPotIndex 
				Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum(internalPotIndex, writer);
				// EeProm 
				eeProm.ToBinaryStream(writer);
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
				// Pot
				pot = 		(Brimeto.Sally.EdmTest.RfePotentiometerId) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.EdmTest.RfePotentiometerId>(reader);
				// InternalPotIndex
				internalPotIndex = 		(Brimeto.Sally.EdmTest.RfeInternalPotentiometerId) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.EdmTest.RfeInternalPotentiometerId>(reader);
				// EeProm
				Brimeto.Types.Globals.UnPack(reader, out eeProm);
				// Value
				Brimeto.Types.Globals.UnPack(reader, out value);
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				// A partly parsed request is left with mixed old and new fields. Callers should
				// check Parsed before using it.
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
	
	/// <summary>Set or store a value to a certain potentiometer. 
	/// Set a value that will be a new position for the wiper of the potetiometer.
	/// Or store a value that will be a new start position for the wiper when the pot is powered up. </summary>
	[Description("Set or store a value to a certain potentiometer.\nSet a value that will be a new position for the wiper of the potetiometer.\nOr store a value that will be a new start position for the wiper when the pot is powered up.")]
	[Brimeto.Types.Response]
	public class RfePotWrite_Response
		: Brimeto.Types.Devices.DeviceResponse<RfePotWrite_Response> {

		/// <summary>
		/// Id of the function RfePotWrite
		/// </summary>
		public const byte Id = 150;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "RfePotWrite"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			get { return 1; }
		}

		/// <summary>
		/// The reply carries no data. Success is shown only by a reply arriving within the timeout.
		/// </summary>
		public RfePotWrite_Response () {
		}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			// The body is empty, so the reply is zero bytes long beyond whatever framing the base
			// class adds.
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
			try {			
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
}
