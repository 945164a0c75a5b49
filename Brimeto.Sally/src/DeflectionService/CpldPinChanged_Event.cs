using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.DeflectionService
{
#region CpldPinChanged


/// <summary>
/// Event 5 of interface 41, reporting that one logic pin changed and its new state.
/// </summary>
[DeviceEventAttribute]
public class CpldPinChanged_Event : DeviceEventFromServer<CpldPinChanged_Event>
{
	public const byte Id = 5;
	#region Function Variables



	/// <summary>
	/// Wire order is the pin first, then the state.
	/// </summary>
	private CpldPin    pin;
	private TBool    state;
	#endregion // Function Variables

#region Contructors

	/// <summary>
	/// Default constructor.
	/// Initializes a new instance of the CpldPinChanged_Event class
	/// </summary>
	public CpldPinChanged_Event(): base()
	{
		// By default the pin is Cdrst and the state is a new TBool.
		pin = CpldPin.Cdrst;
		state = new TBool();
	}

	/// <summary>
	/// Initializes a new instance of the CpldPinChanged_Event class for this event.
	/// </summary>
	public CpldPinChanged_Event(CpldPin pin,TBool state)
	{
		// The state is stored without a null check. A null state fails when the event is written.
		this.pin = pin;
		this.state = state;
	}
	#endregion // Constructors

#region Function Properties
	[Description(null)]
	public CpldPin Pin 
	{
		get { return pin; }
		set { pin = value; }
	}

	[Description(null)]
	public TBool State 
	{
		get { return state; }
		set { state = value; }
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
	public override string Func_Name{get{return "CpldPinChanged";}}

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
			// The pin is written as an enum through WriteEnum. ParseBinaryStream reads it back
			// with ReadEnum of the same type and in the same position.
			CalrivoSerializeRoot.WriteEnum<CpldPin>(pin, writer);	//Function variable
			state.ToBinaryStream(writer);	//Function variable
		}
		catch (Exception)
		{
			// The exception is rethrown unchanged. The pin may already have been written when the
			// state write fails.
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
			// The count argument is unused, so a stream too short for both values fails on
			// whichever read runs out.
			pin = (CpldPin)CalrivoSerializeRoot.ReadEnum<CpldPin>(reader);	//Function variable
			Globals.UnPack<TBool>(reader, out state);	//Function variable
			Parsed = ParsedStatus.Parsed;
		}
		catch (Exception)
		{
			// Flags the event as failed before rethrowing. The pin may already hold the new value
			// even when reading the state failed.
			Parsed = ParsedStatus.Errors;
			throw;
		}
	}
	#endregion // Event Interface Members
}
#endregion // CpldPinChanged
} // End of namespace Brimeto.Sally.DeflectionService
