using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.DeflectionService
{
#region DynamicDataEvent


/// <summary>
/// Event 3 of interface 41, carrying the speed and phase control loop values as TD64 values.
/// </summary>
[DeviceEventAttribute]
public class DynamicDataEvent_Event : DeviceEventFromServer<DynamicDataEvent_Event>
{
	public const byte Id = 3;
	#region Function Variables



	/// <summary>
	/// The declaration order is the wire order. All eight fields are TD64, so a reordering would
	/// not raise a read error; it would only swap the values.
	/// </summary>
	private TD64    referenceW;
	private TD64    referenceFi;
	private TD64    angularVelocity;
	private TD64    phase;
	private TD64    phaseError;
	private TD64    uMotor;
	private TD64    internalReferenceW;
	private TD64    angularVelocityError;
	#endregion // Function Variables

#region Contructors

	/// <summary>
	/// Default constructor.
	/// Initializes a new instance of the DynamicDataEvent_Event class
	/// </summary>
	public DynamicDataEvent_Event(): base()
	{
		// Starts every value at 0.0 so a default event serializes as zeros without a null
		// reference.
		referenceW = new TD64(0.0);
		referenceFi = new TD64(0.0);
		angularVelocity = new TD64(0.0);
		phase = new TD64(0.0);
		phaseError = new TD64(0.0);
		uMotor = new TD64(0.0);
		internalReferenceW = new TD64(0.0);
		angularVelocityError = new TD64(0.0);
	}

	/// <summary>
	/// Initializes a new instance of the DynamicDataEvent_Event class for this event.
	/// </summary>
	public DynamicDataEvent_Event(TD64 referenceW,TD64 referenceFi,TD64 angularVelocity,TD64 phase,TD64 phaseError,TD64 uMotor,TD64 internalReferenceW,TD64 angularVelocityError)
	{
		// The arguments are stored without a null check. A null argument fails only once
		// ToBinaryStream reaches that field.
		this.referenceW = referenceW;
		this.referenceFi = referenceFi;
		this.angularVelocity = angularVelocity;
		this.phase = phase;
		this.phaseError = phaseError;
		this.uMotor = uMotor;
		this.internalReferenceW = internalReferenceW;
		this.angularVelocityError = angularVelocityError;
	}
	#endregion // Constructors

#region Function Properties
	[Description("The set reference for the angular velocity rad/s.")]
	public TD64 ReferenceW 
	{
		get { return referenceW; }
		set { referenceW = value; }
	}

	/// <summary>
	/// Per this description the phase reference is fixed at pi radians, so this value is expected
	/// to stay at that constant.
	/// </summary>
	[Description("The reference used for phase (hardcoded pi radians).")]
	public TD64 ReferenceFi 
	{
		get { return referenceFi; }
		set { referenceFi = value; }
	}

	[Description("The current angular velocity (rad/s).")]
	public TD64 AngularVelocity 
	{
		get { return angularVelocity; }
		set { angularVelocity = value; }
	}

	[Description("The current phase (rads).")]
	public TD64 Phase 
	{
		get { return phase; }
		set { phase = value; }
	}

	[Description("The current phase error (rads).")]
	public TD64 PhaseError 
	{
		get { return phaseError; }
		set { phaseError = value; }
	}

	[Description("The voltage to the motor.")]
	public TD64 UMotor 
	{
		get { return uMotor; }
		set { uMotor = value; }
	}

	[Description(null)]
	public TD64 InternalReferenceW 
	{
		get { return internalReferenceW; }
		set { internalReferenceW = value; }
	}

	[Description(null)]
	public TD64 AngularVelocityError 
	{
		get { return angularVelocityError; }
		set { angularVelocityError = value; }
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
	public override string Func_Name{get{return "DynamicDataEvent";}}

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
			// Must stay in the same order as the UnPack calls in ParseBinaryStream.
			referenceW.ToBinaryStream(writer);	//Function variable
			referenceFi.ToBinaryStream(writer);	//Function variable
			angularVelocity.ToBinaryStream(writer);	//Function variable
			phase.ToBinaryStream(writer);	//Function variable
			phaseError.ToBinaryStream(writer);	//Function variable
			uMotor.ToBinaryStream(writer);	//Function variable
			internalReferenceW.ToBinaryStream(writer);	//Function variable
			angularVelocityError.ToBinaryStream(writer);	//Function variable
		}
		catch (Exception)
		{
			// The exception is rethrown unchanged. A partial record may already be in the writer.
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
			// The count argument is ignored here, so a short stream fails inside an UnPack call.
			Globals.UnPack<TD64>(reader, out referenceW);	//Function variable
			Globals.UnPack<TD64>(reader, out referenceFi);	//Function variable
			Globals.UnPack<TD64>(reader, out angularVelocity);	//Function variable
			Globals.UnPack<TD64>(reader, out phase);	//Function variable
			Globals.UnPack<TD64>(reader, out phaseError);	//Function variable
			Globals.UnPack<TD64>(reader, out uMotor);	//Function variable
			Globals.UnPack<TD64>(reader, out internalReferenceW);	//Function variable
			Globals.UnPack<TD64>(reader, out angularVelocityError);	//Function variable
			// The event is marked Parsed only after all eight values are read. A failure leaves a
			// mix of old and new values, flagged as Errors.
			Parsed = ParsedStatus.Parsed;
		}
		catch (Exception)
		{
			Parsed = ParsedStatus.Errors;
			throw;
		}
	}
	#endregion // Event Interface Members
}
#endregion // DynamicDataEvent

} // End of namespace Brimeto.Sally.DeflectionService
