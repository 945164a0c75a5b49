/*
 * Defines matched request and response message classes for one device interface, each pair
 * covering one function: relative and absolute stepper moves, focus distance lookup, focus mode
 * selection, motor position and limits queries, reset, motor offset check and auto-focus
 * calibration. Every class overrides the same set of DeviceRequest or DeviceResponse members with
 * fixed values: a function id, a function name, interface id 22, IsInternal false and a default
 * timeout. A request and its response share the same id, name, interface and timeout, which is
 * what ties the two together. Each payload is written by ToBinaryStream and read back by
 * ParseBinaryStream field by field in one fixed order. Every ParseBinaryStream sets Parsed to OK
 * only after all its fields are read, and to Fail before rethrowing any exception.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.Linq;
using System.IO;

namespace Brimeto.Sally.ServoFocus
{
    /// <summary>
    /// Like every request class here, this one is tagged with RequestAttribute, and its partner
    /// class below is tagged with ResponseAttribute and uses the same Id, function name and
    /// timeout.
    /// </summary>
    [RequestAttribute]
    public class StepperMove_Request : DeviceRequest<StepperMove_Request>
    {
        /// <summary>
        /// Id and the Func_Id override both hold 2; changing one without the other leaves the
        /// public constant and the value the base class sees out of step.
        /// </summary>
        public const byte Id = 2;
        /// <summary>
        /// Written after stepsToMove on the wire, so it is the second field in the payload.
        /// </summary>
        private Direction direction;
        /// <summary>
        /// First field in the payload, ahead of direction.
        /// </summary>
        private TU32 stepsToMove;

        /// <summary>
        /// A request built with no arguments still serializes: it holds a freshly constructed step
        /// count and Direction.Out, so nothing is left unset when ToBinaryStream runs.
        /// </summary>
        public StepperMove_Request()
        {
            stepsToMove = new TU32();
            direction = Direction.Out;
        }

        /// <summary>
        /// Stores both arguments as given, with no range or null check; any limit on the step count
        /// is left to the receiver.
        /// </summary>
        public StepperMove_Request(TU32 stepsToMove, Direction direction)
        {
            this.stepsToMove = stepsToMove;
            this.direction = direction;
        }

        /// <summary>
        /// The setter replaces the field directly, and ToBinaryStream reads the field at call time,
        /// so the value must be set before serializing to take effect.
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TU32 StepsToMove
        {
            get { return stepsToMove; }
            set { stepsToMove = value; }
        }

        [System.ComponentModel.Description(null)]
        public Direction Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        /// <summary>
        /// Every class in this set reports false here, so none of these functions is flagged as
        /// internal.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Overrides the function id the base class works with; it matches the Id constant above
        /// and the Func_Id of StepperMove_Response.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 2; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "StepperMove"; }
        }

        /// <summary>
        /// All classes in this set return the same interface id, so every function here belongs to
        /// one interface and is told apart only by Func_Id.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        /// <summary>
        /// Timeout 2 is shared by the move, focus distance, focus mode and motor position
        /// functions; the limits and calibration functions use 0 and reset and offset use 10.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// The payload is the step count's own encoding followed by the enum encoding of direction;
        /// ParseBinaryStream reads them back in exactly this order, so reordering either method
        /// alone would make every field land in the wrong place.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                stepsToMove.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<Direction>(direction, writer);
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its stack trace intact, and no
                // state is changed on the way out.
                throw;
            }
        }

        /// <summary>
        /// Reads the step count first and the direction second, mirroring ToBinaryStream; the out
        /// argument replaces the stepsToMove field with the value read.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out stepsToMove);
                // ReadEnum is the counterpart of the WriteEnum call used when writing; its result
                // is cast back to Direction before being stored.
                direction = (Direction)CalrivoSerializeRoot.ReadEnum<Direction>(reader);
                // Reached only when both reads succeed; if the first read throws, direction keeps
                // whatever value it had before the call.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Fail is recorded on the instance before the exception leaves, so a caller that
                // catches it can still see that this message was not parsed.
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// Carries no fields: ToBinaryStream writes no bytes and ParseBinaryStream consumes none, so a
    /// received instance only signals that the device answered the StepperMove function.
    /// </summary>
    [ResponseAttribute]
    public class StepperMove_Response : DeviceResponse<StepperMove_Response>
    {
        /// <summary>
        /// Same value as StepperMove_Request.Id, which is how this response pairs with that
        /// request.
        /// </summary>
        public const byte Id = 2;

        public StepperMove_Response()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 2; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "StepperMove"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// The try block is empty, so the serialized payload of this response is zero bytes long.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Nothing is read from the reader; the only effect is marking the instance as parsed OK.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// Unlike StepperMove_Request, this request carries a single position field and no direction,
    /// with function id 3.
    /// </summary>
    [RequestAttribute]
    public class StepperMoveToPos_Request : DeviceRequest<StepperMoveToPos_Request>
    {
        public const byte Id = 3;
        /// <summary>
        /// The only payload field; it defaults to a freshly constructed value when the
        /// parameterless constructor is used.
        /// </summary>
        private TU16 position;

        public StepperMoveToPos_Request()
        {
            position = new TU16();
        }

        /// <summary>
        /// Stores the given position unchanged; no check against the limits returned by
        /// GetMotorPositionLimits is made here.
        /// </summary>
        public StepperMoveToPos_Request(TU16 position)
        {
            this.position = position;
        }

        [System.ComponentModel.Description(null)]
        public TU16 Position
        {
            get { return position; }
            set { position = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 3; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "StepperMoveToPos"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// The payload is just the position's own encoding, so the byte length of the request
        /// equals that of one position value.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                position.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Replaces the position field with the value read; Parsed turns OK only after this
                // read returns.
                Globals.UnPack(reader, out position);
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// An empty acknowledgement for function id 3, built the same way as StepperMove_Response.
    /// </summary>
    [ResponseAttribute]
    public class StepperMoveToPos_Response : DeviceResponse<StepperMoveToPos_Response>
    {
        public const byte Id = 3;

        public StepperMoveToPos_Response()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 3; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "StepperMoveToPos"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// Writes nothing, so the response payload is empty.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// The request sends a stepper position to the device and the paired response returns a
    /// distance for it, so the input and output types differ between the two classes.
    /// </summary>
    [RequestAttribute]
    public class GetFocusDistance_Request : DeviceRequest<GetFocusDistance_Request>
    {
        public const byte Id = 4;
        /// <summary>
        /// Sole payload field of the request; the parameterless constructor fills it with a fresh
        /// value, so an unset request still sends one.
        /// </summary>
        private TU16 servoFocusStepperPosition;

        public GetFocusDistance_Request()
        {
            servoFocusStepperPosition = new TU16();
        }

        public GetFocusDistance_Request(TU16 servoFocusStepperPosition)
        {
            this.servoFocusStepperPosition = servoFocusStepperPosition;
        }

        [System.ComponentModel.Description("Steppermotorposition for focus")]
        public TU16 ServoFocusStepperPosition
        {
            get { return servoFocusStepperPosition; }
            set { servoFocusStepperPosition = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 4; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "GetFocusDistance"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// Writes the stepper position only; ParseBinaryStream reads exactly one value of the same
        /// type back.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                servoFocusStepperPosition.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // The out argument overwrites the field; if it throws, the field keeps its
                // previous value and Parsed becomes Fail.
                Globals.UnPack(reader, out servoFocusStepperPosition);
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// Returns one value for function id 4; its field type differs from the request's, so the two
    /// payloads have different encodings.
    /// </summary>
    [ResponseAttribute]
    public class GetFocusDistance_Response : DeviceResponse<GetFocusDistance_Response>
    {
        public const byte Id = 4;
        /// <summary>
        /// The single returned value; a response built with the parameterless constructor holds a
        /// freshly constructed value until ParseBinaryStream replaces it.
        /// </summary>
        private TD64 focusDistance;

        public GetFocusDistance_Response()
        {
            focusDistance = new TD64();
        }

        public GetFocusDistance_Response(TD64 focusDistance)
        {
            this.focusDistance = focusDistance;
        }

        [System.ComponentModel.Description("Distance in meters for current focus position")]
        public TD64 FocusDistance
        {
            get { return focusDistance; }
            set { focusDistance = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 4; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "GetFocusDistance"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// The field's own encoding is the entire payload; no header or count is written before it.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                focusDistance.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads the distance back in the same encoding ToBinaryStream writes, then marks
                // the instance as parsed.
                Globals.UnPack(reader, out focusDistance);
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// The payload is one enum value encoded through WriteEnum, with no other fields.
    /// </summary>
    [RequestAttribute]
    public class SetFocusMode_Request : DeviceRequest<SetFocusMode_Request>
    {
        public const byte Id = 5;
        /// <summary>
        /// Defaults to FocusMode.Unknown, so a request sent without setting the mode carries
        /// Unknown to the device.
        /// </summary>
        private FocusMode focusMode;

        public SetFocusMode_Request()
        {
            focusMode = FocusMode.Unknown;
        }

        /// <summary>
        /// Accepts any FocusMode value, Unknown included, without validation.
        /// </summary>
        public SetFocusMode_Request(FocusMode focusMode)
        {
            this.focusMode = focusMode;
        }

        [System.ComponentModel.Description(null)]
        public FocusMode FocusMode
        {
            get { return focusMode; }
            set { focusMode = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 5; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "SetFocusMode"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The mode goes over the wire through WriteEnum, so its encoded size and values
                // are fixed by CalrivoSerializeRoot and the FocusMode enum; reordering that enum
                // changes what the device receives.
                CalrivoSerializeRoot.WriteEnum<FocusMode>(focusMode, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads with ReadEnum, mirroring the WriteEnum used in ToBinaryStream, and casts
                // the result back to FocusMode.
                focusMode = (FocusMode)CalrivoSerializeRoot.ReadEnum<FocusMode>(reader);
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// An empty acknowledgement for function id 5: no fields, no bytes written and none read.
    /// </summary>
    [ResponseAttribute]
    public class SetFocusMode_Response : DeviceResponse<SetFocusMode_Response>
    {
        public const byte Id = 5;

        public SetFocusMode_Response()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 5; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "SetFocusMode"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// A query with no arguments: the request payload is empty and the result arrives in
    /// GetMotorPosition_Response.
    /// </summary>
    [RequestAttribute]
    public class GetMotorPosition_Request : DeviceRequest<GetMotorPosition_Request>
    {
        public const byte Id = 6;

        public GetMotorPosition_Request()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 6; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "GetMotorPosition"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// Writes no bytes; only the id, interface and timeout identify this request.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// Carries the one value the query asks for; function id 6 pairs it with the empty request
    /// above.
    /// </summary>
    [ResponseAttribute]
    public class GetMotorPosition_Response : DeviceResponse<GetMotorPosition_Response>
    {
        public const byte Id = 6;
        /// <summary>
        /// The returned position; it is the same type as the position sent by
        /// StepperMoveToPos_Request.
        /// </summary>
        private TU16 motorPosition;

        public GetMotorPosition_Response()
        {
            motorPosition = new TU16();
        }

        public GetMotorPosition_Response(TU16 motorPosition)
        {
            this.motorPosition = motorPosition;
        }

        [System.ComponentModel.Description("Current focus motor position")]
        public TU16 MotorPosition
        {
            get { return motorPosition; }
            set { motorPosition = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 6; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "GetMotorPosition"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                motorPosition.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Overwrites motorPosition with the value read, after which Parsed is set to OK.
                Globals.UnPack(reader, out motorPosition);
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// Another argument-free query; its DefaultTimeOut of 0 differs from the 2 used by the other
    /// queries before it.
    /// </summary>
    [RequestAttribute]
    public class GetMotorPositionLimits_Request : DeviceRequest<GetMotorPositionLimits_Request>
    {
        public const byte Id = 7;

        public GetMotorPositionLimits_Request()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 7; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "GetMotorPositionLimits"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        /// <summary>
        /// Returns 0, the same value as the paired response and
        /// SetUserAutoFocusCalibration_Request.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// Returns two values for function id 7, minimum first and maximum second.
    /// </summary>
    [ResponseAttribute]
    public class GetMotorPositionLimits_Response : DeviceResponse<GetMotorPositionLimits_Response>
    {
        public const byte Id = 7;
        /// <summary>
        /// Written and read first; the code does not check that it is not greater than maxPosition.
        /// </summary>
        private TU16 minPosition;
        /// <summary>
        /// Written and read second, directly after minPosition.
        /// </summary>
        private TU16 maxPosition;

        public GetMotorPositionLimits_Response()
        {
            minPosition = new TU16();
            maxPosition = new TU16();
        }

        public GetMotorPositionLimits_Response(TU16 minPosition, TU16 maxPosition)
        {
            this.minPosition = minPosition;
            this.maxPosition = maxPosition;
        }

        [System.ComponentModel.Description("Minimum motor position")]
        public TU16 MinPosition
        {
            get { return minPosition; }
            set { minPosition = value; }
        }

        [System.ComponentModel.Description("Maximum motor position")]
        public TU16 MaxPosition
        {
            get { return maxPosition; }
            set { maxPosition = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 7; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "GetMotorPositionLimits"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>
        /// Example: with a minimum of 10 and a maximum of 900, the stream holds the encoding of 10
        /// and then the encoding of 900; ParseBinaryStream must read in the same order, or 10 would
        /// end up in maxPosition.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                minPosition.ToBinaryStream(writer);
                maxPosition.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Fills minPosition first; if this read throws, maxPosition is not read and keeps
                // its earlier value.
                Globals.UnPack(reader, out minPosition);
                // Reads the second value into maxPosition; Parsed becomes OK only after both reads
                // succeed.
                Globals.UnPack(reader, out maxPosition);
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// An argument-free command whose timeout of 10 is the largest in this set, shared with
    /// GetMotorOffset and both Reset classes.
    /// </summary>
    [System.ComponentModel.Description("Reset the servo focus position to its' initial value")]
    [RequestAttribute]
    public class Reset_Request : DeviceRequest<Reset_Request>
    {
        public const byte Id = 8;

        public Reset_Request()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 8; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "Reset"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 10; }
        }

        /// <summary>
        /// The request body is empty; sending it depends only on the id and interface values above.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty acknowledgement for function id 8, with the same timeout of 10 as the request.
    /// </summary>
    [ResponseAttribute]
    [System.ComponentModel.Description("Reset the servo focus position to its' initial value")]
    public class Reset_Response : DeviceResponse<Reset_Response>
    {
        public const byte Id = 8;

        public Reset_Response()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 8; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "Reset"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 10; }
        }

        /// <summary>
        /// Writes no bytes.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// The request takes no arguments; the single value comes back in GetMotorOffset_Response.
    /// </summary>
    [System.ComponentModel.Description("Checks if the motor is where it's supposed to be, returns offset from this position (ideally 0 but +-1 is considered ok due to potential rounding errors)")]
    [RequestAttribute]
    public class GetMotorOffset_Request : DeviceRequest<GetMotorOffset_Request>
    {
        public const byte Id = 9;

        public GetMotorOffset_Request()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 9; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "GetMotorOffset"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 10; }
        }

        /// <summary>
        /// Empty payload, so the request is identified entirely by function id 9 and interface 22.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// Returns one signed value for function id 9; it is the only field in this set with a signed
    /// type.
    /// </summary>
    [ResponseAttribute]
    [System.ComponentModel.Description("Checks if the motor is where it's supposed to be, returns offset from this position (ideally 0 but +-1 is considered ok due to potential rounding errors)")]
    public class GetMotorOffset_Response : DeviceResponse<GetMotorOffset_Response>
    {
        public const byte Id = 9;
        /// <summary>
        /// Nothing in this class checks the value against the tolerance in the description; a value
        /// of 5 is stored and returned unchanged, just like 0 or -1.
        /// </summary>
        private TS32 offset;

        public GetMotorOffset_Response()
        {
            offset = new TS32();
        }

        public GetMotorOffset_Response(TS32 offset)
        {
            this.offset = offset;
        }

        [System.ComponentModel.Description("Offset from supposed motor position (ideally 0 but +-1 is considered ok due to potential rounding errors)")]
        public TS32 Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 9; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "GetMotorOffset"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 10; }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Writes the offset's own encoding as the whole payload.
                offset.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Replaces offset with the value read; on failure the old value stays and Parsed
                // is set to Fail.
                Globals.UnPack(reader, out offset);
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }

    /// <summary>
    /// Sends two values, one per face, with function id 10 and a timeout of 0.
    /// </summary>
    [RequestAttribute]
    public class SetUserAutoFocusCalibration_Request : DeviceRequest<SetUserAutoFocusCalibration_Request>
    {
        public const byte Id = 10;
        /// <summary>
        /// Written first and read first; swapping the order in only one of the two methods would
        /// apply the face 1 value to face 2.
        /// </summary>
        private TD64 offsetFace1;
        /// <summary>
        /// Written second, directly after offsetFace1.
        /// </summary>
        private TD64 offsetFace2;

        public SetUserAutoFocusCalibration_Request()
        {
            offsetFace1 = new TD64();
            offsetFace2 = new TD64();
        }

        /// <summary>
        /// Stores both offsets as given; no range check is made on either.
        /// </summary>
        public SetUserAutoFocusCalibration_Request(TD64 offsetFace1, TD64 offsetFace2)
        {
            this.offsetFace1 = offsetFace1;
            this.offsetFace2 = offsetFace2;
        }

        [System.ComponentModel.Description("Step offset to be applied to auto focus positioning in face 1")]
        public TD64 OffsetFace1
        {
            get { return offsetFace1; }
            set { offsetFace1 = value; }
        }

        [System.ComponentModel.Description("Step offset to be applied to auto focus positioning in face 2")]
        public TD64 OffsetFace2
        {
            get { return offsetFace2; }
            set { offsetFace2 = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return 10; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "SetUserAutoFocusCalibration"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 22; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>
        /// The payload is offsetFace1 followed by offsetFace2, each in its own encoding, with
        /// nothing between them.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                offsetFace1.ToBinaryStream(writer);
                offsetFace2.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads face 1 first, matching ToBinaryStream; if this read throws, offsetFace2 is
                // not touched.
                Globals.UnPack(reader, out offsetFace1);
                Globals.UnPack(reader, out offsetFace2);
                // Reached only after both offsets are read, so a stream that ends after the first
                // value leaves the status at Fail.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
