using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.DeflectionService
{
#region EncoderTest


/// <summary>
/// Event 4 of interface 41, reporting the progress and results of the encoder self-test.
/// </summary>
[DeviceEventAttribute]
public class EncoderTest_Event : DeviceEventFromServer<EncoderTest_Event>
{
	public const byte Id = 4;
	#region Function Variables



	/// <summary>
	/// The wire order starts with the status enum and then the typed values. TStringA sits in the
	/// middle and may have a variable length, so every field after it depends on it being read
	/// correctly.
	/// </summary>
	private EncoderTestStatus    status;
	private TD32    fieldCounter;
	private TStringA    message;
	private TD32    windingResistance;
	private TU16    coarseCounter;
	private TU32    fineCounter;
	private TU32    indexCount;
	private TU32    indexWidth;
	#endregion // Function Variables

#region Contructors

	/// <summary>
	/// Default constructor.
	/// Initializes a new instance of the EncoderTest_Event class
	/// </summary>
	public EncoderTest_Event(): base()
	{
		// A default event reports a status of Off, and its other values start empty.
		status = EncoderTestStatus.Off;
		fieldCounter = new TD32();
		message = new TStringA();
		windingResistance = new TD32();
		coarseCounter = new TU16();
		fineCounter = new TU32();
		indexCount = new TU32();
		indexWidth = new TU32();
	}

	/// <summary>
	/// Initializes a new instance of the EncoderTest_Event class for this event.
	/// </summary>
	public EncoderTest_Event(EncoderTestStatus status,TD32 fieldCounter,TStringA message,TD32 windingResistance,TU16 coarseCounter,TU32 fineCounter,TU32 indexCount,TU32 indexWidth)
	{
		// The arguments are stored without a null check. A null typed value fails during
		// serialization.
		this.status = status;
		this.fieldCounter = fieldCounter;
		this.message = message;
		this.windingResistance = windingResistance;
		this.coarseCounter = coarseCounter;
		this.fineCounter = fineCounter;
		this.indexCount = indexCount;
		this.indexWidth = indexWidth;
	}
	#endregion // Constructors

#region Function Properties
	[Description("The current status of the test.")]
	public EncoderTestStatus Status 
	{
		get { return status; }
		set { status = value; }
	}

	/// <summary>
	/// Per this description the integer part of the value is the revolution count, so 2.5 means
	/// halfway through the third revolution.
	/// </summary>
	[Description("The current electrical field applied to the motor, x.y where x is number of revolution.")]
	public TD32 FieldCounter 
	{
		get { return fieldCounter; }
		set { fieldCounter = value; }
	}

	[Description("A description of the status")]
	public TStringA Message 
	{
		get { return message; }
		set { message = value; }
	}

	[Description("The winding resistance (U / I).")]
	public TD32 WindingResistance 
	{
		get { return windingResistance; }
		set { windingResistance = value; }
	}

	[Description("The coarse counter after 1 revolution.")]
	public TU16 CoarseCounter 
	{
		get { return coarseCounter; }
		set { coarseCounter = value; }
	}

	[Description("The fine counter after 1 revolution.")]
	public TU32 FineCounter 
	{
		get { return fineCounter; }
		set { fineCounter = value; }
	}

	[Description("The total number of index pulses found during 1 revolution.")]
	public TU32 IndexCount 
	{
		get { return indexCount; }
		set { indexCount = value; }
	}

	[Description("The width of the index pulse in fine units.")]
	public TU32 IndexWidth 
	{
		get { return indexWidth; }
		set { indexWidth = value; }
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
	public override string Func_Name{get{return "EncoderTest";}}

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
			// The status enum is written through WriteEnum and read back with ReadEnum. Both sides
			// must use the same enum type, or the encoded width and values will not match.
			CalrivoSerializeRoot.WriteEnum<EncoderTestStatus>(status, writer);	//Function variable
			fieldCounter.ToBinaryStream(writer);	//Function variable
			message.ToBinaryStream(writer);	//Function variable
			windingResistance.ToBinaryStream(writer);	//Function variable
			coarseCounter.ToBinaryStream(writer);	//Function variable
			fineCounter.ToBinaryStream(writer);	//Function variable
			indexCount.ToBinaryStream(writer);	//Function variable
			indexWidth.ToBinaryStream(writer);	//Function variable
		}
		catch (Exception)
		{
			// The exception is rethrown unchanged, and bytes already written stay in the writer.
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
			// Reads the status first, mirroring ToBinaryStream. The count argument is not checked,
			// so truncation shows up as a read failure.
			status = (EncoderTestStatus)CalrivoSerializeRoot.ReadEnum<EncoderTestStatus>(reader);	//Function variable
			Globals.UnPack<TD32>(reader, out fieldCounter);	//Function variable
			Globals.UnPack<TStringA>(reader, out message);	//Function variable
			Globals.UnPack<TD32>(reader, out windingResistance);	//Function variable
			Globals.UnPack<TU16>(reader, out coarseCounter);	//Function variable
			Globals.UnPack<TU32>(reader, out fineCounter);	//Function variable
			Globals.UnPack<TU32>(reader, out indexCount);	//Function variable
			Globals.UnPack<TU32>(reader, out indexWidth);	//Function variable
			// The event is marked Parsed only after indexWidth, the last field, has been read.
			Parsed = ParsedStatus.Parsed;
		}
		catch (Exception)
		{
			// Records the failure before rethrowing. Fields read before the error keep their new
			// values.
			Parsed = ParsedStatus.Errors;
			throw;
		}
	}
	#endregion // Event Interface Members
}
#endregion // EncoderTest

} // End of namespace Brimeto.Sally.DeflectionService
