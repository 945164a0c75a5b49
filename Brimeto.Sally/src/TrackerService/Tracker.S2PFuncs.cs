/*
 * Defines the request, response and event messages of one device interface, whose id 45 is
 * returned by every class here: each class holds its payload fields, names itself through a
 * function id and name, and converts itself to and from a binary stream. A request and its
 * response repeat the same function id, name and interface id, and ids 1 to 5 are each used by one
 * such pair, while the event uses 11. ToBinaryStream writes the fields in declaration order and
 * ParseBinaryStream reads them back in that same order, so the two methods of a class must be
 * changed together. Parsing sets Parsed to Success only after the last field is read, and on any
 * exception it sets Failure and rethrows.
 */
namespace Brimeto.Sally.TrackerService
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    ///<summary>
    /// Starts the tracker loop.   
    ///</summary>   
    [Description("Starts the tracker loop.")]
    [Request()]
    public class StartTracker_Request : DeviceRequest<StartTracker_Request>
    {
        /// <summary>
        /// Must equal the value returned by Func_Id below, and the matching response uses the same
        /// number.
        /// </summary>
        public const byte Id = 1;

        /// <summary>
        /// The only payload item of this request.
        /// </summary>
        TrackerOperatingMode operatingMode;
        [Description(null)]
        public TrackerOperatingMode OperatingMode { get { return operatingMode; } set { operatingMode = value; } }

        /// <summary>
        /// Choosing Standard means a request built without arguments still carries a defined mode
        /// when serialized.
        /// </summary>
        public StartTracker_Request() 
        { 
            operatingMode = TrackerOperatingMode.Standard;
        }
        /// <summary>
        /// Stores the given mode as is, with no range check.
        /// </summary>
        public StartTracker_Request(TrackerOperatingMode operatingMode) 
        {
            this.operatingMode = operatingMode;
        }

        /// <summary>
        /// The attribute matches the constant result, so designers that honour DefaultValue show
        /// the property as unchanged.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Browsable(false) keeps these identification members out of property grids; the literal
        /// repeats the Id constant.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 1; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StartTracker"; } }
        /// <summary>
        /// Every request, response and event in this file returns this same interface id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 45; } }

        /// <summary>
        /// The literal 0 is turned into a TU16 by an implicit conversion; every request and
        /// response here returns 0.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The payload is the mode alone, written with WriteEnum so that ParseBinaryStream can read
        /// it back with ReadEnum.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<TrackerOperatingMode>(operatingMode, writer);
            }
            catch (System.Exception)
            {
                // A bare throw rethrows with the original stack trace; writing records no status,
                // unlike parsing.
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // ReadEnum's result is cast back to the enum type before it is stored.
                operatingMode = (TrackerOperatingMode)CalrivoSerializeRoot.ReadEnum<TrackerOperatingMode>(reader);
                // Reached only after every field is read, so a read that stops partway never
                // reports success.
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception)
            {
                // The status is recorded before the rethrow, so the object shows the failed parse
                // even though the caller gets the exception.
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
    ///<summary>
    /// Starts the tracker loop.   
    ///</summary>   
    [Description("Starts the tracker loop.")]
    [Response()]
    public class StartTracker_Response : DeviceResponse<StartTracker_Response>
    {
        public const byte Id = 1;


        /// <summary>
        /// This response has no payload fields.
        /// </summary>
        public StartTracker_Response() { }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 1; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StartTracker"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 45; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Writes nothing: the response body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Succeeds without consuming any bytes from the reader.
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }

    ///<summary>
    /// Stops the tracker loop.   
    ///</summary>   
    [Description("Stops the tracker loop.")]
    [Request()]
    public class StopTracker_Request : DeviceRequest<StopTracker_Request>
    {
        /// <summary>
        /// Shared with StopTracker_Response; must match Func_Id.
        /// </summary>
        public const byte Id = 2;


        /// <summary>
        /// No payload: the function id alone identifies the request.
        /// </summary>
        public StopTracker_Request() { }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 2; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StopTracker"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 45; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Empty body, as for the start response.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // No fields to read, so parsing always succeeds.
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
    ///<summary>
    /// Stops the tracker loop.   
    ///</summary>   
    [Description("Stops the tracker loop.")]
    [Response()]
    public class StopTracker_Response : DeviceResponse<StopTracker_Response>
    {
        /// <summary>
        /// Same id as the stop request.
        /// </summary>
        public const byte Id = 2;


        public StopTracker_Response() { }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 2; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StopTracker"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 45; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Writes nothing for this empty response.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Nothing is read; success is set at once.
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }

    ///<summary>
    /// Starts a transmit of a single set of frames.   
    ///</summary>   
    [Description("Starts a transmit of a single set of frames.")]
    [Request()]
    public class TransmitFrame_Request : DeviceRequest<TransmitFrame_Request>
    {
        /// <summary>
        /// Shared with TransmitFrame_Response.
        /// </summary>
        public const byte Id = 3;

        /// <summary>
        /// Written first on the wire, ahead of the two TU16 values.
        /// </summary>
        RequestFrameType frameType;
        [Description("Define the requested kind of frame")]
        public RequestFrameType FrameType { get { return frameType; } set { frameType = value; } }


        /// <summary>
        /// The response keeps its own MaxBlockSize field, so the value requested here and the value
        /// reported back are held separately.
        /// </summary>
        TU16 maxBlockSize;
        [Description("The maximum block size in bytes the blocks of the event shall contain.")]
        public TU16 MaxBlockSize { get { return maxBlockSize; } set { maxBlockSize = value; } }


        /// <summary>
        /// Written last in the payload, after the maximum block size.
        /// </summary>
        TU16 blockRate;
        [Description("The rate of EventFrameBlocks in ms. Used to allow the application to process frames, not the actual frame rate.")]
        public TU16 BlockRate { get { return blockRate; } set { blockRate = value; } }

        /// <summary>
        /// Default-constructing the TU16 fields gives ToBinaryStream an object to write even when
        /// the caller sets no values.
        /// </summary>
        public TransmitFrame_Request() 
        { 
            frameType = RequestFrameType.Off;
            maxBlockSize = new TU16();
            blockRate = new TU16();
        }
        /// <summary>
        /// Keeps the given values as passed, without checks.
        /// </summary>
        public TransmitFrame_Request(RequestFrameType frameType, TU16 maxBlockSize, TU16 blockRate) 
        {
            this.frameType = frameType;
            this.maxBlockSize = maxBlockSize;
            this.blockRate = blockRate;
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 3; } }
        [Browsable(false)]
        public override string Func_Name { get { return "TransmitFrame"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 45; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Wire order is frame type, maximum block size, block rate; each TU16 writes itself
        /// through its DeviceValueType base.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<RequestFrameType>(frameType, writer);
                ((DeviceValueType)maxBlockSize).ToBinaryStream(writer);
                ((DeviceValueType)blockRate).ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads the three fields in the same order ToBinaryStream wrote them; a change to
                // one side must be mirrored here.
                frameType = (RequestFrameType)CalrivoSerializeRoot.ReadEnum<RequestFrameType>(reader);
                // The UnPack overload is chosen by the out argument's type, here TU16.
                Globals.UnPack(reader, out maxBlockSize);
                Globals.UnPack(reader, out blockRate);
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
    ///<summary>
    /// Starts a transmit of a single set of frames.   
    ///</summary>   
    [Description("Starts a transmit of a single set of frames.")]
    [Response()]
    public class TransmitFrame_Response : DeviceResponse<TransmitFrame_Response>
    {
        /// <summary>
        /// Same id as the transmit request.
        /// </summary>
        public const byte Id = 3;

        TU16 maxBlockSize;
        [Description("The maximum block size in bytes the blocks of the event actually contains.")]
        public TU16 MaxBlockSize { get { return maxBlockSize; } set { maxBlockSize = value; } }

        public TransmitFrame_Response() 
        { 
            // Default-constructed so a response built without arguments can still be written.
            maxBlockSize = new TU16();
        }
        public TransmitFrame_Response(TU16 maxBlockSize) 
        {
            this.maxBlockSize = maxBlockSize;
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 3; } }
        [Browsable(false)]
        public override string Func_Name { get { return "TransmitFrame"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 45; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The body is the single TU16 field.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)maxBlockSize).ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads back the one field written by ToBinaryStream.
                Globals.UnPack(reader, out maxBlockSize);
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }

    ///<summary>
    /// Writes the rdac or eeprom values of the specified pot.
    ///</summary>   
    [Description("Writes the rdac or eeprom values of the specified pot.")]
    [Request()]
    public class SetDigitalPotentiometer_Request : DeviceRequest<SetDigitalPotentiometer_Request>
    {
        /// <summary>
        /// Shared with SetDigitalPotentiometer_Response.
        /// </summary>
        public const byte Id = 4;

        DigitalPotentiometerProperty property;
        [Description("The property to set.")]
        public DigitalPotentiometerProperty Property { get { return property; } set { property = value; } }


        /// <summary>
        /// Inside the property setter, value names the implicit parameter, so the setter reaches
        /// this field through this.value.
        /// </summary>
        TU8 value;
        [Description("The value of the property.")]
        public TU8 Value { get { return value; } set { this.value = value; } }


        /// <summary>
        /// Written last, after the property selector and the value.
        /// </summary>
        DigitalPotentiometer potentiometer;
        [Description("The targeted pot.")]
        public DigitalPotentiometer Potentiometer { get { return potentiometer; } set { potentiometer = value; } }

        /// <summary>
        /// Defaults are Rdac and Power, with a default-constructed TU8 value.
        /// </summary>
        public SetDigitalPotentiometer_Request() 
        { 
            property = DigitalPotentiometerProperty.Rdac;
            value = new TU8();
            potentiometer = DigitalPotentiometer.Power;
        }
        /// <summary>
        /// Parameters are stored in the order property, value, potentiometer, the same order used
        /// on the wire.
        /// </summary>
        public SetDigitalPotentiometer_Request(DigitalPotentiometerProperty property, TU8 value, DigitalPotentiometer potentiometer) 
        {
            this.property = property;
            this.value = value;
            this.potentiometer = potentiometer;
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 4; } }
        [Browsable(false)]
        public override string Func_Name { get { return "SetDigitalPotentiometer"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 45; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The TU8 value sits between the two enums in the payload, so reader and writer must keep
        /// this order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<DigitalPotentiometerProperty>(property, writer);
                ((DeviceValueType)value).ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<DigitalPotentiometer>(potentiometer, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Parsing mirrors the write order: property, then value, then potentiometer.
                property = (DigitalPotentiometerProperty)CalrivoSerializeRoot.ReadEnum<DigitalPotentiometerProperty>(reader);
                // The UnPack overload for TU8 fills the value field.
                Globals.UnPack(reader, out value);
                potentiometer = (DigitalPotentiometer)CalrivoSerializeRoot.ReadEnum<DigitalPotentiometer>(reader);
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
    ///<summary>
    /// Writes the rdac or eeprom values of the specified pot.
    ///</summary>   
    [Description("Writes the rdac or eeprom values of the specified pot.")]
    [Response()]
    public class SetDigitalPotentiometer_Response : DeviceResponse<SetDigitalPotentiometer_Response>
    {
        public const byte Id = 4;


        /// <summary>
        /// The response to a set carries no payload.
        /// </summary>
        public SetDigitalPotentiometer_Response() { }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 4; } }
        [Browsable(false)]
        public override string Func_Name { get { return "SetDigitalPotentiometer"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 45; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Nothing to write for this empty response.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // No bytes are read before success is set.
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }

    /// <summary>
    /// Request asking for one property of one pot; it shares id 5 with the response, which returns
    /// the value as a TU8.
    /// </summary>
    [Request()]
    public class GetDigitalPotentiometer_Request : DeviceRequest<GetDigitalPotentiometer_Request>
    {
        public const byte Id = 5;

        DigitalPotentiometerProperty property;
        [Description("The property to get.")]
        public DigitalPotentiometerProperty Property { get { return property; } set { property = value; } }


        /// <summary>
        /// Written after the property selector in ToBinaryStream.
        /// </summary>
        DigitalPotentiometer potentionmeter;
        [Description("The targeted pot.")]
        public DigitalPotentiometer Potentionmeter { get { return potentionmeter; } set { potentionmeter = value; } }

        /// <summary>
        /// Uses the same defaults as the set request: Rdac on Power.
        /// </summary>
        public GetDigitalPotentiometer_Request() 
        { 
            property = DigitalPotentiometerProperty.Rdac;
            potentionmeter = DigitalPotentiometer.Power;
        }
        public GetDigitalPotentiometer_Request(DigitalPotentiometerProperty property, DigitalPotentiometer potentionmeter) 
        {
            this.property = property;
            this.potentionmeter = potentionmeter;
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 5; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GetDigitalPotentiometer"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 45; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The payload is two enums and no value, unlike the set request.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<DigitalPotentiometerProperty>(property, writer);
                CalrivoSerializeRoot.WriteEnum<DigitalPotentiometer>(potentionmeter, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads the two enums in write order.
                property = (DigitalPotentiometerProperty)CalrivoSerializeRoot.ReadEnum<DigitalPotentiometerProperty>(reader);
                potentionmeter = (DigitalPotentiometer)CalrivoSerializeRoot.ReadEnum<DigitalPotentiometer>(reader);
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
    /// <summary>
    /// Response carrying the single TU8 value read for the requested property.
    /// </summary>
    [Response()]
    public class GetDigitalPotentiometer_Response : DeviceResponse<GetDigitalPotentiometer_Response>
    {
        public const byte Id = 5;

        TU8 value;
        [Description("The value of the property.")]
        public TU8 Value { get { return value; } set { this.value = value; } }

        public GetDigitalPotentiometer_Response() 
        { 
            // Default-constructed so ToBinaryStream has an object to write.
            value = new TU8();
        }
        public GetDigitalPotentiometer_Response(TU8 value) 
        {
            this.value = value;
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 5; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GetDigitalPotentiometer"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 45; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Writes the value through its DeviceValueType base.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)value).ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // The TU8 overload of UnPack reads the one field.
                Globals.UnPack(reader, out value);
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }

    /// <summary>
    /// Event class deriving from DeviceEventFromServer rather than the request or response bases;
    /// it uses id 11 and has no paired class in this file.
    /// </summary>
    [DeviceEvent()] 
    public class FlipArmDirectionFound_Event : DeviceEventFromServer<FlipArmDirectionFound_Event>
    {
        public const byte Id = 11;

        /// <summary>
        /// Written first in the event payload.
        /// </summary>
        TBool direction;
        [Description("True or false corresponding to variable SfmDirection in interface Tracker.")]
        public TBool Direction { get { return direction; } set { direction = value; } }


        /// <summary>
        /// Written second, after direction.
        /// </summary>
        TBool searchStatus;
        [Description("If the search for the direction was ok, this is set to true.")]
        public TBool SearchStatus { get { return searchStatus; } set { searchStatus = value; } }

        /// <summary>
        /// Both flags are default-constructed so a new event can be written without setting them.
        /// </summary>
        public FlipArmDirectionFound_Event() 
        { 
            direction = new TBool();
            searchStatus = new TBool();
        }
        public FlipArmDirectionFound_Event(TBool direction, TBool searchStatus) 
        {
            this.direction = direction;
            this.searchStatus = searchStatus;
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 11; } }
        [Browsable(false)]
        public override string Func_Name { get { return "FlipArmDirectionFound"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 45; } }

        /// <summary>
        /// Wire order is direction, then search status.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)direction).ToBinaryStream(writer);
                ((DeviceValueType)searchStatus).ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads the flags in the order they were written.
                Globals.UnPack(reader, out direction);
                Globals.UnPack(reader, out searchStatus);
                // Set only after both flags are read.
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
}
