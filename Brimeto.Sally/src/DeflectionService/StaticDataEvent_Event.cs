using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.DeflectionService
{
#region StaticDataEvent


/// <summary>
/// Event 1 of interface 41, sent from the server to clients with the encoder's static position and
/// the control loop values for it.
/// </summary>
[DeviceEventAttribute]
public class StaticDataEvent_Event : DeviceEventFromServer<StaticDataEvent_Event>
{
	public const byte Id = 1;
	#region Function Variables



	/// <summary>
	/// The order of these fields is the wire order. ToBinaryStream and ParseBinaryStream must list
	/// them in this same order and with these same types, or every value after a change is read
	/// from the wrong bytes.
	/// </summary>
	private TS16    coarse;
	private TS32    fine;
	private TS32    fineReference;
	private TS32    fineError;
	private TD64    uMotor;
	private TS32    fineInternalReference;
	private TBool   index;
	private TBool   gindex;
	private TBool   coarseA;
	private TBool   coarseB;
	#endregion // Function Variables

#region Contructors

	/// <summary>
	/// Default constructor.
	/// Initializes a new instance of the StaticDataEvent_Event class
	/// </summary>
	public StaticDataEvent_Event(): base()
	{
		// Every field gets a fresh value here, so a default-constructed event can be serialized
		// without a null reference.
		coarse = new TS16();
		fine = new TS32();
		fineReference = new TS32();
		fineError = new TS32();
		uMotor = new TD64();
		fineInternalReference = new TS32();
		index = new TBool();
		gindex = new TBool();
		coarseA = new TBool();
		coarseB = new TBool();
	}

	/// <summary>
	/// Initializes a new instance of the StaticDataEvent_Event class for this event.
	/// </summary>
	public StaticDataEvent_Event(TS16 coarse,TS32 fine,TS32 fineReference,TS32 fineError,TD64 uMotor,TS32 fineInternalReference,TBool index,TBool gindex,TBool coarseA,TBool coarseB)
	{
		// The values are stored as passed, with no null check. A null argument fails only later,
		// in ToBinaryStream.
		this.coarse = coarse;
		this.fine = fine;
		this.fineReference = fineReference;
		this.fineError = fineError;
		this.uMotor = uMotor;
		this.fineInternalReference = fineInternalReference;
		this.index = index;
		this.gindex = gindex;
		this.coarseA = coarseA;
		this.coarseB = coarseB;
	}
	#endregion // Constructors

#region Function Properties
	[Description("The coarse coordinate (0 - 639).")]
	public TS16 Coarse 
	{
		get { return coarse; }
		set { coarse = value; }
	}

	[Description("The fine coordinate (0 - 187199).")]
	public TS32 Fine 
	{
		get { return fine; }
		set { fine = value; }
	}

	[Description("The reference of the fine position, set by SetStaticPosition.")]
	public TS32 FineReference 
	{
		get { return fineReference; }
		set { fineReference = value; }
	}

	[Description("The error of the fine position, feed into control loop.")]
	public TS32 FineError 
	{
		get { return fineError; }
		set { fineError = value; }
	}

	[Description("The voltage to the motor.")]
	public TD64 UMotor 
	{
		get { return uMotor; }
		set { uMotor = value; }
	}

	[Description(null)]
	public TS32 FineInternalReference 
	{
		get { return fineInternalReference; }
		set { fineInternalReference = value; }
	}

	[Description("The index signal.")]
	public TBool Index 
	{
		get { return index; }
		set { index = value; }
	}

	[Description("The gated index signal.")]
	public TBool Gindex 
	{
		get { return gindex; }
		set { gindex = value; }
	}

	[Description("The CoarseA signal.")]
	public TBool CoarseA 
	{
		get { return coarseA; }
		set { coarseA = value; }
	}

	/// <summary>
	/// This description is shown for CoarseB, though its text names CoarseA.
	/// </summary>
	[Description("The CoarseA signal.")]
	public TBool CoarseB 
	{
		get { return coarseB; }
		set { coarseB = value; }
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
	public override string Func_Name{get{return "StaticDataEvent";}}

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
			// The writes run in field order, and ParseBinaryStream reads in that order. Any field
			// added, removed or moved must change both methods the same way.
			coarse.ToBinaryStream(writer);	//Function variable
			fine.ToBinaryStream(writer);	//Function variable
			fineReference.ToBinaryStream(writer);	//Function variable
			fineError.ToBinaryStream(writer);	//Function variable
			uMotor.ToBinaryStream(writer);	//Function variable
			fineInternalReference.ToBinaryStream(writer);	//Function variable
			index.ToBinaryStream(writer);	//Function variable
			gindex.ToBinaryStream(writer);	//Function variable
			coarseA.ToBinaryStream(writer);	//Function variable
			coarseB.ToBinaryStream(writer);	//Function variable
		}
		catch (Exception)
		{
			// The exception is rethrown unchanged. Bytes already written before the failure stay
			// in the writer.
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
			// Each UnPack consumes the bytes of one typed value. The count argument is never
			// checked, so a short stream fails inside an UnPack and not up front.
			Globals.UnPack<TS16>(reader, out coarse);	//Function variable
			Globals.UnPack<TS32>(reader, out fine);	//Function variable
			Globals.UnPack<TS32>(reader, out fineReference);	//Function variable
			Globals.UnPack<TS32>(reader, out fineError);	//Function variable
			Globals.UnPack<TD64>(reader, out uMotor);	//Function variable
			Globals.UnPack<TS32>(reader, out fineInternalReference);	//Function variable
			Globals.UnPack<TBool>(reader, out index);	//Function variable
			Globals.UnPack<TBool>(reader, out gindex);	//Function variable
			Globals.UnPack<TBool>(reader, out coarseA);	//Function variable
			Globals.UnPack<TBool>(reader, out coarseB);	//Function variable
			// Set only after all ten values are read. A partial read leaves some fields updated
			// and marks the event as Errors.
			Parsed = ParsedStatus.Parsed;
		}
		catch (Exception)
		{
			// The status is recorded before rethrowing, so a caller that catches the exception can
			// still see that parsing failed.
			Parsed = ParsedStatus.Errors;
			throw;
		}
	}
	#endregion // Event Interface Members
}
#endregion // StaticDataEvent

} // End of namespace Brimeto.Sally.DeflectionService
