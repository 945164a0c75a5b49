using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest {
	/// <summary>Step the pot one step, increase or decrease value. </summary>
	[Description("Step the pot one step, increase or decrease value.")]
	[Brimeto.Types.Request]
	public class RfePotStep_Request
		: Brimeto.Types.Devices.DeviceRequest<RfePotStep_Request> {

		/// <summary>
		/// Id of the function RfePotStep
		/// </summary>
		public const byte Id = 151;

		
		/// <summary>
		/// The wire order is Pot, InternalPotIndex, Direction, all sent as enums, with no step
		/// count. Each request moves the wiper exactly one step.
		/// </summary>
		private Brimeto.Sally.EdmTest.RfePotentiometerId pot;
		private Brimeto.Sally.EdmTest.RfeInternalPotentiometerId internalPotIndex;
		private Brimeto.Sally.EdmTest.PotentiometerDirection direction;

		[Description(null)]
		public Brimeto.Sally.EdmTest.RfePotentiometerId Pot {
			set { pot = value; }
			get { return pot; }
		}

		/// <summary>Indicates which pot in selected MCP4661 to step (P0 or P1)</summary>
		[Description("Indicates which pot in selected MCP4661 to step (P0 or P1)")]
		public Brimeto.Sally.EdmTest.RfeInternalPotentiometerId InternalPotIndex {
			set { internalPotIndex = value; }
			get { return internalPotIndex; }
		}

		/// <summary>
		/// Direction has no description text, so the enum name alone tells the user the sign of the
		/// step.
		/// </summary>
		[Description(null)]
		public Brimeto.Sally.EdmTest.PotentiometerDirection Direction {
			set { direction = value; }
			get { return direction; }
		}
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "RfePotStep"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			get { return 1; }
		}

		/// <summary>
		/// The defaults step P0 of the first pot upward by one.
		/// </summary>
		public RfePotStep_Request () {
			pot = Brimeto.Sally.EdmTest.RfePotentiometerId.TempComp;
			internalPotIndex = Brimeto.Sally.EdmTest.RfeInternalPotentiometerId.P0;
			direction = Brimeto.Sally.EdmTest.PotentiometerDirection.Increase;
		}

		public RfePotStep_Request (Brimeto.Sally.EdmTest.RfePotentiometerId pot, Brimeto.Sally.EdmTest.RfeInternalPotentiometerId internalPotIndex, Brimeto.Sally.EdmTest.PotentiometerDirection direction) {
			this.pot = pot;
			this.internalPotIndex = internalPotIndex;
			this.direction = direction;
		}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			// The three WriteEnum calls must stay in the same order as the three ReadEnum calls
			// below.
			try {
				// Pot 
				Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum(pot, writer);
				// InternalPotIndex 
				Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum(internalPotIndex, writer);
				// Direction 
				Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum(direction, writer);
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
				// Direction
				direction = 		(Brimeto.Sally.EdmTest.PotentiometerDirection) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.EdmTest.PotentiometerDirection>(reader);
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
	
	/// <summary>Step the pot one step, increase or decrease value. </summary>
	[Description("Step the pot one step, increase or decrease value.")]
	[Brimeto.Types.Response]
	public class RfePotStep_Response
		: Brimeto.Types.Devices.DeviceResponse<RfePotStep_Response> {

		/// <summary>
		/// Id of the function RfePotStep
		/// </summary>
		public const byte Id = 151;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "RfePotStep"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			get { return 1; }
		}

		/// <summary>
		/// The empty reply only confirms that the step was carried out. To see the new position,
		/// use RfePotRead.
		/// </summary>
		public RfePotStep_Response () {
		}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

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
