using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.DeflectionService
{
#region BoardDataEvent


/// <summary>
/// Event 2 of interface 41, carrying board supply voltages, load currents, temperatures and the
/// board setup number.
/// </summary>
[DeviceEventAttribute]
public class BoardDataEvent_Event : DeviceEventFromServer<BoardDataEvent_Event>
{
	public const byte Id = 2;
	#region Function Variables



	/// <summary>
	/// The field order is the wire order, shared by ToBinaryStream and ParseBinaryStream. Seven
	/// TD32 values come first, then two TS16 values and one TU8 value.
	/// </summary>
	private TD32    u5v1;
	private TD32    u3v3;
	private TD32    uVaa3V3;
	private TD32    udps5V0;
	private TD32    uDrive;
	private TD32    ivbus;
	private TD32    ivbat;
	private TS16    temperatureDpc;
	private TS16    temperatureDps;
	private TU8     boardSetup;
	#endregion // Function Variables

#region Contructors

	/// <summary>
	/// Default constructor.
	/// Initializes a new instance of the BoardDataEvent_Event class
	/// </summary>
	public BoardDataEvent_Event(): base()
	{
		// Fresh values for every field let a default-constructed event serialize without a null
		// reference.
		u5v1 = new TD32();
		u3v3 = new TD32();
		uVaa3V3 = new TD32();
		udps5V0 = new TD32();
		uDrive = new TD32();
		ivbus = new TD32();
		ivbat = new TD32();
		temperatureDpc = new TS16();
		temperatureDps = new TS16();
		boardSetup = new TU8();
	}

	/// <summary>
	/// Initializes a new instance of the BoardDataEvent_Event class for this event.
	/// </summary>
	public BoardDataEvent_Event(TD32 u5v1,TD32 u3v3,TD32 uVaa3V3,TD32 udps5V0,TD32 uDrive,TD32 ivbus,TD32 ivbat,TS16 temperatureDpc,TS16 temperatureDps,TU8 boardSetup)
	{
		// The arguments are stored as given, with no null check. A null argument surfaces as a
		// failure when the event is serialized.
		this.u5v1 = u5v1;
		this.u3v3 = u3v3;
		this.uVaa3V3 = uVaa3V3;
		this.udps5V0 = udps5V0;
		this.uDrive = uDrive;
		this.ivbus = ivbus;
		this.ivbat = ivbat;
		this.temperatureDpc = temperatureDpc;
		this.temperatureDps = temperatureDps;
		this.boardSetup = boardSetup;
	}
	#endregion // Constructors

#region Function Properties
	[Description("The 5V1 voltage (V).")]
	public TD32 U5v1 
	{
		get { return u5v1; }
		set { u5v1 = value; }
	}

	[Description("The 3.3 voltage (V).")]
	public TD32 U3v3 
	{
		get { return u3v3; }
		set { u3v3 = value; }
	}

	[Description("The Vaa3V3 voltage (V).")]
	public TD32 UVaa3V3 
	{
		get { return uVaa3V3; }
		set { uVaa3V3 = value; }
	}

	[Description("The DPS 5.0 Voltage (V).")]
	public TD32 Udps5V0 
	{
		get { return udps5V0; }
		set { udps5V0 = value; }
	}

	[Description("The voltage available to motor output stage (V).")]
	public TD32 UDrive 
	{
		get { return uDrive; }
		set { uDrive = value; }
	}

	[Description("The current load of DPC_VBUS (A).")]
	public TD32 Ivbus 
	{
		get { return ivbus; }
		set { ivbus = value; }
	}

	[Description("The current load of DPC_VBAT (A).")]
	public TD32 Ivbat 
	{
		get { return ivbat; }
		set { ivbat = value; }
	}

	/// <summary>
	/// The value is scaled by ten, so a raw 253 stands for 25.3 degrees C.
	/// </summary>
	[Description("The temperature of DPC (C x10).")]
	public TS16 TemperatureDpc 
	{
		get { return temperatureDpc; }
		set { temperatureDpc = value; }
	}

	[Description("The temperature of DPS (C x10).")]
	public TS16 TemperatureDps 
	{
		get { return temperatureDps; }
		set { temperatureDps = value; }
	}

	[Description("A number describing the current boardsetup, computed from content in onewire memory.")]
	public TU8 BoardSetup 
	{
		get { return boardSetup; }
		set { boardSetup = value; }
	}
	#endregion // Function Properties

#region Interface Members
	/// <summary>
	/// Gets the unique identifier of this event.
	/// </summary>
	[Browsable(false)]
	public override byte Func_Id{get{return Id;}}

	/// <summary>
	/// If true it means this is messages sent and used internally in the server
	/// and will not be passd on to the clients.
	/// It is mostly used for error reporting to the Controller
	/// </summary>
	[DefaultValue(false)]
	public override bool IsInternal{get{return false;}}

	/// <summary>
	/// Gets the name of this event.
	/// </summary>
	[Browsable(false)]
	public override string Func_Name{get{return "BoardDataEvent";}}

	/// <summary>
	/// Gets the interface id for devices implementing this interface.
	/// </summary>
	[Browsable(false)]
	public override byte Func_InterfaceId{get{return 41;}}

	/// <summary>
	/// Convert this event to a binary stream.
	/// </summary>
	/// <param name="writer">The binary writer to save this object data.</param>
	public override void ToBinaryStream(BinaryWriter writer)
	{
		try
		{
			// This order must match the UnPack order in ParseBinaryStream exactly. Swapping two
			// TD32 values would still parse without error but would read the wrong quantities.
			u5v1.ToBinaryStream(writer);	//Function variable
			u3v3.ToBinaryStream(writer);	//Function variable
			uVaa3V3.ToBinaryStream(writer);	//Function variable
			udps5V0.ToBinaryStream(writer);	//Function variable
			uDrive.ToBinaryStream(writer);	//Function variable
			ivbus.ToBinaryStream(writer);	//Function variable
			ivbat.ToBinaryStream(writer);	//Function variable
			temperatureDpc.ToBinaryStream(writer);	//Function variable
			temperatureDps.ToBinaryStream(writer);	//Function variable
			boardSetup.ToBinaryStream(writer);	//Function variable
		}
		catch (Exception)
		{
			// The exception is rethrown unchanged, and bytes already written before the failure
			// remain in the writer.
			throw;
		}
	}

	/// <summary>
	/// Setup the internal variables from a binary input stream.
	/// </summary>
	/// <param name="reader">The binary reader of the incomming stream.</param>
	/// <param name="count">The count of bytes in the input stream.</param>
	public override void ParseBinaryStream(BinaryReader reader, int count)
	{
		try
		{
			// The count argument is not used, so a truncated stream is detected only when one of
			// these reads fails.
			Globals.UnPack<TD32>(reader, out u5v1);	//Function variable
			Globals.UnPack<TD32>(reader, out u3v3);	//Function variable
			Globals.UnPack<TD32>(reader, out uVaa3V3);	//Function variable
			Globals.UnPack<TD32>(reader, out udps5V0);	//Function variable
			Globals.UnPack<TD32>(reader, out uDrive);	//Function variable
			Globals.UnPack<TD32>(reader, out ivbus);	//Function variable
			Globals.UnPack<TD32>(reader, out ivbat);	//Function variable
			Globals.UnPack<TS16>(reader, out temperatureDpc);	//Function variable
			Globals.UnPack<TS16>(reader, out temperatureDps);	//Function variable
			Globals.UnPack<TU8>(reader, out boardSetup);	//Function variable
			// The event is marked Parsed only after the last field is read. On failure the fields
			// read so far keep their new values.
			Parsed = ParsedStatus.Parsed;
		}
		catch (Exception)
		{
			// Records the failure before rethrowing, so a caller that catches the exception can
			// still see the event is incomplete.
			Parsed = ParsedStatus.Errors;
			throw;
		}
	}
	#endregion // Event Interface Members
}
#endregion // BoardDataEvent

} // End of namespace Brimeto.Sally.DeflectionService
