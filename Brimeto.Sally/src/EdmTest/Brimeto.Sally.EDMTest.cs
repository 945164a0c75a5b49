/*
 * Defines the request and response message classes for device function interface 21, covering
 * function ids 123 to 127: setting the boost amplifier's wanted power, writing the temperature
 * coefficient sets for the pre and boost amplifier pump lasers, reading those back, and reading
 * board temperatures. Each class reports its identity through overridden Func_Id, Func_Name and
 * Func_InterfaceId properties, and a request and its response share the same id. ToBinaryStream
 * has each field write itself in a fixed order, and ParseBinaryStream reads the fields back
 * through Globals.UnPack in that same order. Parsing sets the inherited Parsed status to
 * FullyParsed only after every field is read, and to OutOfSync before rethrowing any failure.
 */
namespace Brimeto.Sally.EdmTest 
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using Brimeto.Sally.EdmTest;
	
	/// <summary>
	/// Reply to function 123, which carries no payload, so it only confirms the request.
	/// </summary>
	[Description("The pump laser supervisor process will adjust current according to temperature and try to\nkeep a constant power in the boost amplifier pump laser.\nThe wanted power is set with this request.")]
	[Response()]
	public class SetBoostAmpWantedPower_Response : DeviceResponse<SetBoostAmpWantedPower_Response> 
	{
		/// <summary>
		/// Must stay equal to the literal returned by Func_Id below, because the two are kept as
		/// separate values and nothing ties them together.
		/// </summary>
		public const byte Id = 123;
		
		public
		SetBoostAmpWantedPower_Response()
		{
		}

		/// <summary>
		/// The DefaultValue attribute matches the constant getter, so a property grid shows this
		/// value as unchanged.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return (false);	
			}
		}

		/// <summary>
		/// Browsable(false) hides this and the other identity properties from a property grid,
		/// leaving only the payload properties visible for editing.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return (123);	
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return ("SetBoostAmpWantedPower");	
			}
		}

		/// <summary>
		/// Every class in this file returns 21 here, so Func_Id alone tells the functions on this
		/// interface apart.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return (21);	
			}
		}

		/// <summary>
		/// Zero for every class in this file; how a zero timeout is treated is decided by the code
		/// that sends the message.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return ((TU16)0);	
			}
		}
		
		/// <summary>
		/// The empty try writes no bytes, so the serialized form of this response is only what the
		/// base message adds around it.
		/// </summary>
		public override void 
		ToBinaryStream (BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Nothing is read from the reader, so the count argument has no effect here and the
		/// response counts as parsed as soon as it is handled.
		/// </summary>
		public override void 
		ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.FullyParsed;	
			}
			catch (Exception ex)
			{
				// Marking the object out of sync first means a caller that catches the rethrown
				// exception can still see from Parsed that the read stopped part way.
				this.Parsed = ParsedStatus.OutOfSync;	
				// A bare throw rethrows the same exception with its original stack trace, unlike
				// throw ex.
				throw;
			}
		}
	}
	
	/// <summary>
	/// Request for function 124, which sends one flag followed by two sets of three coefficients
	/// for the pre amplifier pump laser.
	/// </summary>
	[Description("Two set of constants describing two second order functions.\nThese functions is used by the pump laser supervisor process\nto keep correct power in the pre amplifier pump laser at diffrent temperatures.\nChoose to store the values in static memory or just temporary, until next reset.")]
	[Request()]
	public class SetPreAmpTemperatureCoeff_Request : DeviceRequest<SetPreAmpTemperatureCoeff_Request> 
	{
		/// <summary>
		/// Shared with SetPreAmpTemperatureCoeff_Response, which also uses 124, so a reply is
		/// paired with this request by id.
		/// </summary>
		public const byte Id = 124;
		
		/// <summary>
		/// First value on the wire; it selects whether the device keeps the coefficients in static
		/// memory or only until the next reset.
		/// </summary>
		private TBool storeStatic;
		
		/// <summary>
		/// The slope set is written before the threshold set, and within each set the order is C2,
		/// C1, C0.
		/// </summary>
		private TD64 slopeC2;
		
		private TD64 slopeC1;
		
		private TD64 slopeC0;
		
		private TD64 thresholdC2;
		
		private TD64 thresholdC1;
		
		private TD64 thresholdC0;
		
		/// <summary>
		/// Gives every field a fresh instance so ToBinaryStream can be called on a default-built
		/// request without filling in any values.
		/// </summary>
		public
		SetPreAmpTemperatureCoeff_Request()
		{
			this.storeStatic = new TBool();
			this.slopeC2 = new TD64();
			this.slopeC1 = new TD64();
			this.slopeC0 = new TD64();
			this.thresholdC2 = new TD64();
			this.thresholdC1 = new TD64();
			this.thresholdC0 = new TD64();
		}

		/// <summary>
		/// Stores the given instances as they are, in the same order they are later written, so a
		/// caller lists the arguments in wire order.
		/// </summary>
		public
		SetPreAmpTemperatureCoeff_Request(TBool storeStatic, TD64 slopeC2, TD64 slopeC1, TD64 slopeC0, TD64 thresholdC2, TD64 thresholdC1, TD64 thresholdC0)
		{
			this.storeStatic = storeStatic;
			this.slopeC2 = slopeC2;
			this.slopeC1 = slopeC1;
			this.slopeC0 = slopeC0;
			this.thresholdC2 = thresholdC2;
			this.thresholdC1 = thresholdC1;
			this.thresholdC0 = thresholdC0;
		}
		
		/// <summary>
		/// StoreStatic and the coefficient properties return and replace the field instances
		/// directly, with no checks on the values.
		/// </summary>
		[Description("True if the coefficents should be stored in static memory.")]
		public TBool
		StoreStatic
		{
			get
			{
				return (this.storeStatic);
			}
			
			set
			{
				this.storeStatic = value;
			}
		}
		
		/// <summary>
		/// The coefficient properties carry a null description, so a property grid shows them with
		/// no help text.
		/// </summary>
		[Description(null)]
		public TD64
		SlopeC2
		{
			get
			{
				return (this.slopeC2);
			}
			
			set
			{
				this.slopeC2 = value;
			}
		}
		
		[Description(null)]
		public TD64
		SlopeC1
		{
			get
			{
				return (this.slopeC1);
			}
			
			set
			{
				this.slopeC1 = value;
			}
		}
		
		[Description(null)]
		public TD64
		SlopeC0
		{
			get
			{
				return (this.slopeC0);
			}
			
			set
			{
				this.slopeC0 = value;
			}
		}
		
		[Description(null)]
		public TD64
		ThresholdC2
		{
			get
			{
				return (this.thresholdC2);
			}
			
			set
			{
				this.thresholdC2 = value;
			}
		}
		
		[Description(null)]
		public TD64
		ThresholdC1
		{
			get
			{
				return (this.thresholdC1);
			}
			
			set
			{
				this.thresholdC1 = value;
			}
		}
		
		[Description(null)]
		public TD64
		ThresholdC0
		{
			get
			{
				return (this.thresholdC0);
			}
			
			set
			{
				this.thresholdC0 = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return (false);	
			}
		}

		/// <summary>
		/// Same value as the Id constant and the response's Func_Id, 124.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return (124);	
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return ("SetPreAmpTemperatureCoeff");	
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return (21);	
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return ((TU16)0);	
			}
		}
		
		/// <summary>
		/// Write order here is the wire layout: flag, slope C2, C1, C0, then threshold C2, C1, C0;
		/// ParseBinaryStream must read in exactly this order or every later value shifts.
		/// </summary>
		public override void 
		ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				// Each field serializes itself, so the byte size of each value is set by its type
				// and not by this class.
				this.storeStatic.ToBinaryStream(writer);
				this.slopeC2.ToBinaryStream(writer);
				this.slopeC1.ToBinaryStream(writer);
				this.slopeC0.ToBinaryStream(writer);
				this.thresholdC2.ToBinaryStream(writer);
				this.thresholdC1.ToBinaryStream(writer);
				this.thresholdC0.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Reads the seven values in the order ToBinaryStream writes them; the count argument is
		/// not consulted, so the field types alone decide how many bytes are consumed.
		/// </summary>
		public override void 
		ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				// Each UnPack writes straight into a field through its out parameter, replacing
				// the instance held before.
				Globals.UnPack(reader, out this.storeStatic);
				Globals.UnPack(reader, out this.slopeC2);
				Globals.UnPack(reader, out this.slopeC1);
				Globals.UnPack(reader, out this.slopeC0);
				Globals.UnPack(reader, out this.thresholdC2);
				Globals.UnPack(reader, out this.thresholdC1);
				Globals.UnPack(reader, out this.thresholdC0);
				// Reached only when all seven reads succeed, so FullyParsed never marks a payload
				// that was partly read.
				this.Parsed = ParsedStatus.FullyParsed;	
			}
			catch (Exception ex)
			{
				// If a read throws, any fields UnPack already filled have taken new values, and
				// Parsed tells the caller not to rely on the object.
				this.Parsed = ParsedStatus.OutOfSync;	
				throw;
			}
		}
	}
	
	/// <summary>
	/// Reply to function 124 with an empty payload, confirming the coefficients were accepted.
	/// </summary>
	[Response()]
	[Description("Two set of constants describing two second order functions.\nThese functions is used by the pump laser supervisor process\nto keep correct power in the pre amplifier pump laser at diffrent temperatures.\nChoose to store the values in static memory or just temporary, until next reset.")]
	public class SetPreAmpTemperatureCoeff_Response : DeviceResponse<SetPreAmpTemperatureCoeff_Response> 
	{
		/// <summary>
		/// Same id as SetPreAmpTemperatureCoeff_Request, so both classes must change together.
		/// </summary>
		public const byte Id = 124;
		
		public
		SetPreAmpTemperatureCoeff_Response()
		{
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return (false);	
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return (124);	
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return ("SetPreAmpTemperatureCoeff");	
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return (21);	
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return ((TU16)0);	
			}
		}
		
		/// <summary>
		/// No fields, so nothing is written.
		/// </summary>
		public override void 
		ToBinaryStream (BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Marks the empty reply as parsed without reading from the stream.
		/// </summary>
		public override void 
		ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.FullyParsed;	
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.OutOfSync;	
				throw;
			}
		}
	}
	
	/// <summary>
	/// Request for function 125; its layout is the same as the pre amplifier request under id 124,
	/// but it targets the boost amplifier pump laser.
	/// </summary>
	[Description("Two set of constants describing two second order functions.\nThese functions is used by the pump laser supervisor process\nto keep correct power in the boost amplifier pump laser at diffrent temperatures.\nChoose to store the values in static memory or just temporary, until next reset.")]
	[Request()]
	public class SetBoostAmpTemperatureCoeff_Request : DeviceRequest<SetBoostAmpTemperatureCoeff_Request> 
	{
		/// <summary>
		/// Only this id and the function name differ from the pre amplifier request, so layout
		/// changes must be made in both classes to keep them matching.
		/// </summary>
		public const byte Id = 125;
		
		private TBool storeStatic;
		
		private TD64 slopeC2;
		
		private TD64 slopeC1;
		
		private TD64 slopeC0;
		
		private TD64 thresholdC2;
		
		private TD64 thresholdC1;
		
		private TD64 thresholdC0;
		
		/// <summary>
		/// Fresh instances let a default-built request be serialized without null fields.
		/// </summary>
		public
		SetBoostAmpTemperatureCoeff_Request()
		{
			this.storeStatic = new TBool();
			this.slopeC2 = new TD64();
			this.slopeC1 = new TD64();
			this.slopeC0 = new TD64();
			this.thresholdC2 = new TD64();
			this.thresholdC1 = new TD64();
			this.thresholdC0 = new TD64();
		}

		/// <summary>
		/// Arguments are stored in the order they go on the wire: flag, three slope values, three
		/// threshold values.
		/// </summary>
		public
		SetBoostAmpTemperatureCoeff_Request(TBool storeStatic, TD64 slopeC2, TD64 slopeC1, TD64 slopeC0, TD64 thresholdC2, TD64 thresholdC1, TD64 thresholdC0)
		{
			this.storeStatic = storeStatic;
			this.slopeC2 = slopeC2;
			this.slopeC1 = slopeC1;
			this.slopeC0 = slopeC0;
			this.thresholdC2 = thresholdC2;
			this.thresholdC1 = thresholdC1;
			this.thresholdC0 = thresholdC0;
		}
		
		[Description("True if the coefficents should be stored in static memory.")]
		public TBool
		StoreStatic
		{
			get
			{
				return (this.storeStatic);
			}
			
			set
			{
				this.storeStatic = value;
			}
		}
		
		[Description(null)]
		public TD64
		SlopeC2
		{
			get
			{
				return (this.slopeC2);
			}
			
			set
			{
				this.slopeC2 = value;
			}
		}
		
		[Description(null)]
		public TD64
		SlopeC1
		{
			get
			{
				return (this.slopeC1);
			}
			
			set
			{
				this.slopeC1 = value;
			}
		}
		
		[Description(null)]
		public TD64
		SlopeC0
		{
			get
			{
				return (this.slopeC0);
			}
			
			set
			{
				this.slopeC0 = value;
			}
		}
		
		[Description(null)]
		public TD64
		ThresholdC2
		{
			get
			{
				return (this.thresholdC2);
			}
			
			set
			{
				this.thresholdC2 = value;
			}
		}
		
		[Description(null)]
		public TD64
		ThresholdC1
		{
			get
			{
				return (this.thresholdC1);
			}
			
			set
			{
				this.thresholdC1 = value;
			}
		}
		
		[Description(null)]
		public TD64
		ThresholdC0
		{
			get
			{
				return (this.thresholdC0);
			}
			
			set
			{
				this.thresholdC0 = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return (false);	
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return (125);	
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return ("SetBoostAmpTemperatureCoeff");	
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return (21);	
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return ((TU16)0);	
			}
		}
		
		/// <summary>
		/// Seven values in a fixed order; ParseBinaryStream below must mirror it.
		/// </summary>
		public override void 
		ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				this.storeStatic.ToBinaryStream(writer);
				this.slopeC2.ToBinaryStream(writer);
				this.slopeC1.ToBinaryStream(writer);
				this.slopeC0.ToBinaryStream(writer);
				this.thresholdC2.ToBinaryStream(writer);
				this.thresholdC1.ToBinaryStream(writer);
				this.thresholdC0.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Mirrors ToBinaryStream read for read; the count argument is not used to limit how much
		/// is read.
		/// </summary>
		public override void 
		ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				// The flag comes first, so a reader that skips it would take the flag's bytes as
				// the start of slope C2.
				Globals.UnPack(reader, out this.storeStatic);
				Globals.UnPack(reader, out this.slopeC2);
				Globals.UnPack(reader, out this.slopeC1);
				Globals.UnPack(reader, out this.slopeC0);
				Globals.UnPack(reader, out this.thresholdC2);
				Globals.UnPack(reader, out this.thresholdC1);
				Globals.UnPack(reader, out this.thresholdC0);
				this.Parsed = ParsedStatus.FullyParsed;	
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.OutOfSync;	
				throw;
			}
		}
	}
	
	/// <summary>
	/// Reply to function 125 with an empty payload.
	/// </summary>
	[Response()]
	[Description("Two set of constants describing two second order functions.\nThese functions is used by the pump laser supervisor process\nto keep correct power in the boost amplifier pump laser at diffrent temperatures.\nChoose to store the values in static memory or just temporary, until next reset.")]
	public class SetBoostAmpTemperatureCoeff_Response : DeviceResponse<SetBoostAmpTemperatureCoeff_Response> 
	{
		public const byte Id = 125;
		
		public
		SetBoostAmpTemperatureCoeff_Response()
		{
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return (false);	
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return (125);	
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return ("SetBoostAmpTemperatureCoeff");	
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return (21);	
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return ((TU16)0);	
			}
		}
		
		/// <summary>
		/// No fields, so this response writes nothing and its parse method reads nothing.
		/// </summary>
		public override void 
		ToBinaryStream (BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		
		public override void 
		ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.FullyParsed;	
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.OutOfSync;	
				throw;
			}
		}
	}
	
	/// <summary>
	/// Request for function 126, whose single flag chooses between the stored coefficients and the
	/// ones in use now.
	/// </summary>
	[Description("Read all coefficients for temperature compensation of both pump lasers.\nIncluded is also wanted power for both pump lasers.\nSet the argument \"StaticStored\" to\" true\" to read the values stored in static memory.")]
	[Request()]
	public class GetPumpTemperatureCoeffs_Request : DeviceRequest<GetPumpTemperatureCoeffs_Request> 
	{
		public const byte Id = 126;
		
		/// <summary>
		/// The only payload value of this request.
		/// </summary>
		private TBool staticStored;
		
		public
		GetPumpTemperatureCoeffs_Request()
		{
			this.staticStored = new TBool();
		}

		public
		GetPumpTemperatureCoeffs_Request(TBool staticStored)
		{
			this.staticStored = staticStored;
		}
		
		/// <summary>
		/// The help text names both choices, so a property grid user knows which set will be read
		/// back.
		/// </summary>
		[Description("\"True\" if the static stored values should be read. \"False\" is the now use values should be read.")]
		public TBool
		StaticStored
		{
			get
			{
				return (this.staticStored);
			}
			
			set
			{
				this.staticStored = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return (false);	
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return (126);	
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return ("GetPumpTemperatureCoeffs");	
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return (21);	
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return ((TU16)0);	
			}
		}
		
		/// <summary>
		/// The payload is one value, the staticStored flag.
		/// </summary>
		public override void 
		ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				// Writes the single flag that picks which coefficient set the device returns.
				this.staticStored.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		
		public override void 
		ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				// A failure here leaves Parsed at OutOfSync through the catch block below.
				Globals.UnPack(reader, out this.staticStored);
				this.Parsed = ParsedStatus.FullyParsed;	
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.OutOfSync;	
				throw;
			}
		}
	}
	
	/// <summary>
	/// Reply to function 126; it carries 14 values, two wanted power values and twelve
	/// coefficients.
	/// </summary>
	[Response()]
	[Description("Read all coefficients for temperature compensation of both pump lasers.\nIncluded is also wanted power for both pump lasers.\nSet the argument \"StaticStored\" to\" true\" to read the values stored in static memory.")]
	public class GetPumpTemperatureCoeffs_Response : DeviceResponse<GetPumpTemperatureCoeffs_Response> 
	{
		public const byte Id = 126;
		
		/// <summary>
		/// The pa fields form the first block of seven values on the wire: wanted power, then slope
		/// C2, C1, C0, then threshold C2, C1, C0.
		/// </summary>
		private TU32 paWantedPower;
		
		private TD64 paSlopeC2;
		
		private TD64 paSlopeC1;
		
		private TD64 paSlopeC0;
		
		private TD64 paThresholdC2;
		
		private TD64 paThresholdC1;
		
		private TD64 paThresholdC0;
		
		/// <summary>
		/// The ba fields form the second block of seven, with the same order as the pa block.
		/// </summary>
		private TU32 baWantedPower;
		
		private TD64 baSlopeC2;
		
		private TD64 baSlopeC1;
		
		private TD64 baSlopeC0;
		
		private TD64 baThresholdC2;
		
		private TD64 baThresholdC1;
		
		private TD64 baThresholdC0;
		
		/// <summary>
		/// Fresh instances for all 14 fields so an unfilled response can still be serialized.
		/// </summary>
		public
		GetPumpTemperatureCoeffs_Response()
		{
			this.paWantedPower = new TU32();
			this.paSlopeC2 = new TD64();
			this.paSlopeC1 = new TD64();
			this.paSlopeC0 = new TD64();
			this.paThresholdC2 = new TD64();
			this.paThresholdC1 = new TD64();
			this.paThresholdC0 = new TD64();
			this.baWantedPower = new TU32();
			this.baSlopeC2 = new TD64();
			this.baSlopeC1 = new TD64();
			this.baSlopeC0 = new TD64();
			this.baThresholdC2 = new TD64();
			this.baThresholdC1 = new TD64();
			this.baThresholdC0 = new TD64();
		}

		/// <summary>
		/// Arguments follow wire order: the seven pa values, then the seven ba values.
		/// </summary>
		public
		GetPumpTemperatureCoeffs_Response(TU32 paWantedPower, TD64 paSlopeC2, TD64 paSlopeC1, TD64 paSlopeC0, TD64 paThresholdC2, TD64 paThresholdC1, TD64 paThresholdC0, TU32 baWantedPower, TD64 baSlopeC2, TD64 baSlopeC1, TD64 baSlopeC0, TD64 baThresholdC2, TD64 baThresholdC1, TD64 baThresholdC0)
		{
			this.paWantedPower = paWantedPower;
			this.paSlopeC2 = paSlopeC2;
			this.paSlopeC1 = paSlopeC1;
			this.paSlopeC0 = paSlopeC0;
			this.paThresholdC2 = paThresholdC2;
			this.paThresholdC1 = paThresholdC1;
			this.paThresholdC0 = paThresholdC0;
			this.baWantedPower = baWantedPower;
			this.baSlopeC2 = baSlopeC2;
			this.baSlopeC1 = baSlopeC1;
			this.baSlopeC0 = baSlopeC0;
			this.baThresholdC2 = baThresholdC2;
			this.baThresholdC1 = baThresholdC1;
			this.baThresholdC0 = baThresholdC0;
		}
		
		/// <summary>
		/// The help text gives milliwatts as the unit of this value; BaWantedPower uses the same
		/// unit.
		/// </summary>
		[Description("Unit (mW)")]
		public TU32
		PaWantedPower
		{
			get
			{
				return (this.paWantedPower);
			}
			
			set
			{
				this.paWantedPower = value;
			}
		}
		
		[Description(null)]
		public TD64
		PaSlopeC2
		{
			get
			{
				return (this.paSlopeC2);
			}
			
			set
			{
				this.paSlopeC2 = value;
			}
		}
		
		[Description(null)]
		public TD64
		PaSlopeC1
		{
			get
			{
				return (this.paSlopeC1);
			}
			
			set
			{
				this.paSlopeC1 = value;
			}
		}
		
		[Description(null)]
		public TD64
		PaSlopeC0
		{
			get
			{
				return (this.paSlopeC0);
			}
			
			set
			{
				this.paSlopeC0 = value;
			}
		}
		
		[Description(null)]
		public TD64
		PaThresholdC2
		{
			get
			{
				return (this.paThresholdC2);
			}
			
			set
			{
				this.paThresholdC2 = value;
			}
		}
		
		[Description(null)]
		public TD64
		PaThresholdC1
		{
			get
			{
				return (this.paThresholdC1);
			}
			
			set
			{
				this.paThresholdC1 = value;
			}
		}
		
		[Description(null)]
		public TD64
		PaThresholdC0
		{
			get
			{
				return (this.paThresholdC0);
			}
			
			set
			{
				this.paThresholdC0 = value;
			}
		}
		
		[Description("Unit (mW)")]
		public TU32
		BaWantedPower
		{
			get
			{
				return (this.baWantedPower);
			}
			
			set
			{
				this.baWantedPower = value;
			}
		}
		
		[Description(null)]
		public TD64
		BaSlopeC2
		{
			get
			{
				return (this.baSlopeC2);
			}
			
			set
			{
				this.baSlopeC2 = value;
			}
		}
		
		[Description(null)]
		public TD64
		BaSlopeC1
		{
			get
			{
				return (this.baSlopeC1);
			}
			
			set
			{
				this.baSlopeC1 = value;
			}
		}
		
		[Description(null)]
		public TD64
		BaSlopeC0
		{
			get
			{
				return (this.baSlopeC0);
			}
			
			set
			{
				this.baSlopeC0 = value;
			}
		}
		
		[Description(null)]
		public TD64
		BaThresholdC2
		{
			get
			{
				return (this.baThresholdC2);
			}
			
			set
			{
				this.baThresholdC2 = value;
			}
		}
		
		[Description(null)]
		public TD64
		BaThresholdC1
		{
			get
			{
				return (this.baThresholdC1);
			}
			
			set
			{
				this.baThresholdC1 = value;
			}
		}
		
		[Description(null)]
		public TD64
		BaThresholdC0
		{
			get
			{
				return (this.baThresholdC0);
			}
			
			set
			{
				this.baThresholdC0 = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return (false);	
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return (126);	
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return ("GetPumpTemperatureCoeffs");	
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return (21);	
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return ((TU16)0);	
			}
		}
		
		/// <summary>
		/// Writes the 14 values as two blocks of seven, the pa block first; ParseBinaryStream
		/// depends on this exact order.
		/// </summary>
		public override void 
		ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				// Each block begins with its wanted power value, a TU32, before its six TD64
				// coefficients.
				this.paWantedPower.ToBinaryStream(writer);
				this.paSlopeC2.ToBinaryStream(writer);
				this.paSlopeC1.ToBinaryStream(writer);
				this.paSlopeC0.ToBinaryStream(writer);
				this.paThresholdC2.ToBinaryStream(writer);
				this.paThresholdC1.ToBinaryStream(writer);
				this.paThresholdC0.ToBinaryStream(writer);
				// Start of the ba block; moving it ahead of the pa block would swap the two
				// lasers' values on the receiving side.
				this.baWantedPower.ToBinaryStream(writer);
				this.baSlopeC2.ToBinaryStream(writer);
				this.baSlopeC1.ToBinaryStream(writer);
				this.baSlopeC0.ToBinaryStream(writer);
				this.baThresholdC2.ToBinaryStream(writer);
				this.baThresholdC1.ToBinaryStream(writer);
				this.baThresholdC0.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Reads the same 14 values in the same order as ToBinaryStream; the count argument does
		/// not limit or check how much is read.
		/// </summary>
		public override void 
		ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				// First of the pa block, read in the order wanted power, three slope values, then
				// three threshold values.
				Globals.UnPack(reader, out this.paWantedPower);
				Globals.UnPack(reader, out this.paSlopeC2);
				Globals.UnPack(reader, out this.paSlopeC1);
				Globals.UnPack(reader, out this.paSlopeC0);
				Globals.UnPack(reader, out this.paThresholdC2);
				Globals.UnPack(reader, out this.paThresholdC1);
				Globals.UnPack(reader, out this.paThresholdC0);
				// From here the values belong to the ba block; a read that fails in the pa block
				// never reaches these fields, so they keep their earlier instances.
				Globals.UnPack(reader, out this.baWantedPower);
				Globals.UnPack(reader, out this.baSlopeC2);
				Globals.UnPack(reader, out this.baSlopeC1);
				Globals.UnPack(reader, out this.baSlopeC0);
				Globals.UnPack(reader, out this.baThresholdC2);
				Globals.UnPack(reader, out this.baThresholdC1);
				Globals.UnPack(reader, out this.baThresholdC0);
				// Set only after all 14 reads succeed.
				this.Parsed = ParsedStatus.FullyParsed;	
			}
			catch (Exception ex)
			{
				// A failure anywhere in the 14 reads lands here, so Parsed records that the object
				// was only partly filled.
				this.Parsed = ParsedStatus.OutOfSync;	
				throw;
			}
		}
	}
	
	/// <summary>
	/// Request for function 127, which takes no arguments; the temperatures are returned in a
	/// separate response.
	/// </summary>
	[Description("Method for reading all SRX board temperatures.")]
	[Request()]
	public class ReadSrxAllTemperatures_Request : DeviceRequest<ReadSrxAllTemperatures_Request> 
	{
		/// <summary>
		/// Func_Id below repeats this value, 127.
		/// </summary>
		public const byte Id = 127;
		
		public
		ReadSrxAllTemperatures_Request()
		{
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return (false);	
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return (127);	
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return ("ReadSrxAllTemperatures");	
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return (21);	
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return ((TU16)0);	
			}
		}
		
		/// <summary>
		/// No fields, so the request is sent with an empty payload.
		/// </summary>
		public override void 
		ToBinaryStream (BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Nothing to read, so the request counts as fully parsed as soon as it is handled.
		/// </summary>
		public override void 
		ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.FullyParsed;	
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.OutOfSync;	
				throw;
			}
		}
	}
}
