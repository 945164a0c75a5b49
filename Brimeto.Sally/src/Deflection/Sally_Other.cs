/*
 * Defines the messages for device interface 17: six events sent from the server, and six request
 * and response pairs. Each class reports a fixed function Id, a name and the interface number, and
 * has a pair of methods that write its fields to a BinaryWriter and read them back from a
 * BinaryReader in the same order. Parsing sets the object's Parsed status to okay only after every
 * field has been read, and to error before any exception is passed on. A request and its matching
 * response share an Id, no response carries a payload, and every request and response reports a
 * default timeout of zero.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Sally.Deflection
{
    /// <summary>
    /// Event for Deflection controller has entered the dynamic mode
    /// </summary>
    [DeviceEvent]
    public class EnterDynamic_Event : DeviceEventFromServer<EnterDynamic_Event>
    {
        /// <summary>
        /// Event codes here run from 0x02 to 0x07 and reuse numbers that requests also use; 0x02 is
        /// StartDynamic's code as well, so an Id identifies a message only together with its kind.
        /// </summary>
        public const byte Id = 0x02;

        /// <summary>
        /// Gives both time fields a freshly constructed TSyncTime, so an event that is created
        /// empty and serialized straight away writes default times for both fields.
        /// </summary>
        public EnterDynamic_Event()
        {
            positionZero = new TSyncTime();
            lapTime = new TSyncTime();
        }

        /// <summary>
        /// Stores the two times exactly as passed; neither value is checked against the other here.
        /// </summary>
        public EnterDynamic_Event(TSyncTime positionZero, TSyncTime lapTime)
        {
            this.positionZero = positionZero;
            this.lapTime = lapTime;
        }
        /// <summary>
        /// First value in the wire layout: ToBinaryStream writes it before lapTime and
        /// ParseBinaryStream reads it back first.
        /// </summary>
        private TSyncTime positionZero;
        /// <summary>
        /// According to the description, the controller keeps zero crossings at PositionZero + n x
        /// LapTime. For example, if PositionZero is t0 and LapTime is L, later crossings fall at t0
        /// + L, t0 + 2L and so on.
        /// </summary>
        [Description("This is the  time when the 0 facet and 1 facet meet at the angle of zero deflection.\n" +
         "The deflection controller will maintain this time with the addition of n x LapTime.")]
        public TSyncTime PositionZero
        {
            get { return positionZero; }
            set { positionZero = value; }
        }

        /// <summary>
        /// Second value in the wire layout, placed directly after positionZero.
        /// </summary>
        private TSyncTime lapTime;
        [Description("This is the time it takes to complete one revolution.")]
        public TSyncTime LapTime
        {
            get { return lapTime; }
            set { lapTime = value; }
        }

        /// <summary>
        /// Browsable(false) keeps the protocol identifiers out of a PropertyGrid, so only the
        /// payload properties such as PositionZero and LapTime are shown for editing.
        /// </summary>
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        /// <summary>
        /// The getter always returns false, which matches DefaultValue(false), so a designer treats
        /// the value as unchanged.
        /// </summary>
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("EnterDynamic")); } }
        /// <summary>
        /// All message classes in this file return 17 here, and they are told apart by Func_Id and
        /// kind.
        /// </summary>
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Each field writes itself through its own ToBinaryStream, in declaration order. The catch
        /// rethrows the original exception unchanged, so a failure after the first field reaches
        /// the caller with positionZero already written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                positionZero.ToBinaryStream(writer);
                lapTime.ToBinaryStream(writer);
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Reads in exactly the order ToBinaryStream writes. Swapping the two UnPack calls would
        /// silently exchange the two times, because both have the same type.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack<TSyncTime>(reader, out positionZero);
                Globals.UnPack<TSyncTime>(reader, out lapTime);

                // Reached only when both reads succeed. If the second read throws, positionZero
                // already holds the new value while Parsed ends as kError.
                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Event for The prism has stopped spinning
    /// </summary>
    [DeviceEvent]
    public class PrismStopped_Event : DeviceEventFromServer<PrismStopped_Event>
    {
        /// <summary>
        /// Prism stop notification code, one above EnterDynamic_Event within the same interface.
        /// </summary>
        public const byte Id = 0x03;

        /// <summary>
        /// No payload fields, so the constructor has nothing to initialise.
        /// </summary>
        public PrismStopped_Event()
        {
        }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("PrismStopped")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Writes no bytes, because this event has no fields to send.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Reads nothing from the reader and sets kOkay, so the call succeeds even on an empty
        /// stream and leaves the reader's position unchanged.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {


                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// This event is sent after a short period of being in the dynamic mode. The time stamps the falling edge (at the MCU pin) of the index pulse.
    /// </summary>
    [DeviceEvent]
    public class EnterDynamicReportingIndex_Event : DeviceEventFromServer<EnterDynamicReportingIndex_Event>
    {
        /// <summary>
        /// Code for the index-time report that follows entry into dynamic mode.
        /// </summary>
        public const byte Id = 0x04;

        /// <summary>
        /// Starts indexTime from a default TSyncTime, so an empty event can be serialized before
        /// IndexTime is assigned.
        /// </summary>
        public EnterDynamicReportingIndex_Event()
        {
            indexTime = new TSyncTime();
        }

        /// <summary>
        /// Keeps the supplied timestamp as given; no range or ordering check is made.
        /// </summary>
        public EnterDynamicReportingIndex_Event(TSyncTime indexTime)
        {
            this.indexTime = indexTime;
        }
        /// <summary>
        /// Sole payload value: the timestamp of the index pulse's falling edge. It is the only
        /// thing written or read for this event.
        /// </summary>
        private TSyncTime indexTime;
        [Description("The time of the falling edge (at the MCU pin) of the index pulse.")]
        public TSyncTime IndexTime
        {
            get { return indexTime; }
            set { indexTime = value; }
        }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("EnterDynamicReportingIndex")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// The payload is just the one TSyncTime, written through its own serializer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                indexTime.ToBinaryStream(writer);
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Any exception raised by UnPack leaves Parsed as kError and is then passed on. On success
        /// the event holds the timestamp that was just read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack<TSyncTime>(reader, out indexTime);

                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// The static controller has set the zero output code to the deflection angle from zero.
    /// </summary>
    [DeviceEvent]
    public class EnterStaticZeroFromIndex_Event : DeviceEventFromServer<EnterStaticZeroFromIndex_Event>
    {
        /// <summary>
        /// Notification code meaning the static controller has applied the zero offset.
        /// </summary>
        public const byte Id = 0x05;

        /// <summary>
        /// The event carries no data, only its identity.
        /// </summary>
        public EnterStaticZeroFromIndex_Event()
        {
        }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("EnterStaticZeroFromIndex")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// The message body is empty, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Consumes no input and always ends with Parsed set to kOkay.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {


                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Event raised in response to the StartMeasureTemperature command.
    /// </summary>
    [DeviceEvent]
    public class ReportTemperature_Event : DeviceEventFromServer<ReportTemperature_Event>
    {
        /// <summary>
        /// Code of the periodic temperature report, the last event code in this interface.
        /// </summary>
        public const byte Id = 0x06;

        /// <summary>
        /// Starts from a default TD32, so a newly built event has a temperature value to serialize.
        /// </summary>
        public ReportTemperature_Event()
        {
            temperature = new TD32();
        }

        public ReportTemperature_Event(TD32 temperature)
        {
            this.temperature = temperature;
        }
        /// <summary>
        /// Temperature in degrees C according to the description, carried as the event's only wire
        /// value.
        /// </summary>
        private TD32 temperature;
        [Description("Temperature value in degrees C.")]
        public TD32 Temperature
        {
            get { return temperature; }
            set { temperature = value; }
        }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("ReportTemperature")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Writes the single TD32 reading.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                temperature.ToBinaryStream(writer);
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Unpacks the reading into the backing field, so a successful parse replaces any value set
        /// earlier through the property.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack<TD32>(reader, out temperature);

                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Event that is reported on a error. contains a StaticControllerQuality value
    /// </summary>
    [DeviceEvent]
    public class ReportStaticControlQuality_Event : DeviceEventFromServer<ReportStaticControlQuality_Event>
    {
        /// <summary>
        /// Code of the static-controller quality report.
        /// </summary>
        public const byte Id = 0x07;

        /// <summary>
        /// The parameterless form starts at NotInStatic, so an empty event reports that state
        /// unless Quality is set.
        /// </summary>
        public ReportStaticControlQuality_Event()
        {
            quality = StaticControlQuality.NotInStatic;
        }

        /// <summary>
        /// Uses the caller's quality value directly.
        /// </summary>
        public ReportStaticControlQuality_Event(StaticControlQuality quality)
        {
            this.quality = quality;
        }
        private StaticControlQuality quality;
        [Description("The quality of the static controller.")]
        public StaticControlQuality Quality
        {
            get { return quality; }
            set { quality = value; }
        }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("ReportStaticControlQuality")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// The enum goes through the shared enum writer rather than its own serializer, so its byte
        /// width is fixed by WriteEnum, and ReadEnum must agree with that width.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<StaticControlQuality>(quality, writer);
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// ReadEnum's result is cast back to StaticControlQuality. If the read throws, the field
        /// keeps its previous value and Parsed becomes kError.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                quality = (StaticControlQuality)CalrivoSerializeRoot.ReadEnum<StaticControlQuality>(reader);

                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Start the dynamic operation. Reply with EnterDynamic(Event) when Prism at 0 lap edge
    /// </summary>
    [Description("This command starts the dynamic operation. Event EnterDynamic on completion.")]
    [Request]
    public class StartDynamic_Request : DeviceRequest<StartDynamic_Request>
    {
        /// <summary>
        /// Request code 0x02, matched by StartDynamic_Response, which carries the same value.
        /// </summary>
        public const byte Id = 0x02;

        /// <summary>
        /// Without an argument, the requested prism speed defaults to Rpm10000.
        /// </summary>
        public StartDynamic_Request()
        {
            prismSpeed = PrismSpeed.Rpm10000;
        }

        public StartDynamic_Request(PrismSpeed prismSpeed)
        {
            this.prismSpeed = prismSpeed;
        }
        /// <summary>
        /// Only payload of the request: the prism speed, sent as an enum.
        /// </summary>
        private PrismSpeed prismSpeed;
        [Description("The speed of the prism.")]
        public PrismSpeed PrismSpeed
        {
            get { return prismSpeed; }
            set { prismSpeed = value; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("StartDynamic")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        /// <summary>
        /// Every request and response in this file returns 0 here.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Written with the shared enum helper, the same way ParseBinaryStream reads it
                // back.
                CalrivoSerializeRoot.WriteEnum<PrismSpeed>(prismSpeed, writer);
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Restores the speed from its enum encoding. A request sent and then parsed carries the
        /// same PrismSpeed it was built with.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                prismSpeed = (PrismSpeed)CalrivoSerializeRoot.ReadEnum<PrismSpeed>(reader);

                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Start the dynamic operation. Reply with EnterDynamic(Event) when Prism at 0 lap edge
    /// </summary>
    [Description("This command starts the dynamic operation. Event EnterDynamic on completion.")]
    [Response]
    public class StartDynamic_Response : DeviceResponse<StartDynamic_Response>
    {
        /// <summary>
        /// Same code as StartDynamic_Request, which links the reply to its request.
        /// </summary>
        public const byte Id = 0x02;

        /// <summary>
        /// The reply has no fields; its arrival alone acknowledges the request.
        /// </summary>
        public StartDynamic_Response()
        {
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("StartDynamic")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Nothing to serialize, since the reply has no payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// No bytes are consumed, and the parse always succeeds.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {


                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Stop the spinning prism and set controller to static mode
    /// </summary>
    [Description("This command stops the prism from spinnig in dynamic mode, Event EnterStatic when completed")]
    [Request]
    public class StopDynamic_Request : DeviceRequest<StopDynamic_Request>
    {
        /// <summary>
        /// Request code 0x04, shared with StopDynamic_Response.
        /// </summary>
        public const byte Id = 0x04;

        /// <summary>
        /// Takes no parameters; the stop command has no arguments.
        /// </summary>
        public StopDynamic_Request()
        {
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("StopDynamic")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// The command is sent with an empty body.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Marks the request as parsed without reading any data.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {


                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Stop the spinning prism and set controller to static mode
    /// </summary>
    [Description("This command stops the prism from spinnig in dynamic mode, Event EnterStatic when completed")]
    [Response]
    public class StopDynamic_Response : DeviceResponse<StopDynamic_Response>
    {
        /// <summary>
        /// Carries the same code as StopDynamic_Request.
        /// </summary>
        public const byte Id = 0x04;

        /// <summary>
        /// Empty acknowledgement with no fields.
        /// </summary>
        public StopDynamic_Response()
        {
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("StopDynamic")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Writes nothing.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Reads nothing and sets kOkay.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {


                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Sets the offset of the zero output code from the index pulse and invokes the static controller.
    /// </summary>
    [Request]
    [Description("Set the angular distance to the zero deflection angle.")]
    public class SetStaticZeroFromIndex_Request : DeviceRequest<SetStaticZeroFromIndex_Request>
    {
        /// <summary>
        /// Lowest request code in the interface, paired with SetStaticZeroFromIndex_Response.
        /// </summary>
        public const byte Id = 0x01;

        /// <summary>
        /// A default TD64 stands for the angle until DeflectionAngle is assigned.
        /// </summary>
        public SetStaticZeroFromIndex_Request()
        {
            deflectionAngle = new TD64();
        }

        /// <summary>
        /// Takes the angle as given, in radians according to the description; its sign and range
        /// are not checked.
        /// </summary>
        public SetStaticZeroFromIndex_Request(TD64 deflectionAngle)
        {
            this.deflectionAngle = deflectionAngle;
        }
        /// <summary>
        /// Sole payload: the angle measured from the index pulse's falling edge, written with
        /// TD64's own serializer.
        /// </summary>
        private TD64 deflectionAngle;
        [Description("The angle in radians from the falling edge (at the MCU pin) of the index pulse. \n" +
        "This value is added to the variable PrismZero::Fine, this is to allow the transition from variable in deflection to variable in IM.")]
        public TD64 DeflectionAngle
        {
            get { return deflectionAngle; }
            set { deflectionAngle = value; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("SetStaticZeroFromIndex")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Writes the one TD64 angle.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                deflectionAngle.ToBinaryStream(writer);
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Unpacks the angle into the backing field, replacing any earlier value only when the read
        /// itself succeeds.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack<TD64>(reader, out deflectionAngle);

                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Sets the offset of the zero output code from the index pulse and invokes the static controller.
    /// </summary>
    [Response]
    [Description("Set the angular distance to the zero deflection angle.")]
    public class SetStaticZeroFromIndex_Response : DeviceResponse<SetStaticZeroFromIndex_Response>
    {
        /// <summary>
        /// Matches SetStaticZeroFromIndex_Request's code.
        /// </summary>
        public const byte Id = 0x01;

        /// <summary>
        /// No fields; the reply only confirms the request.
        /// </summary>
        public SetStaticZeroFromIndex_Response()
        {
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("SetStaticZeroFromIndex")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Empty body.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Always parses successfully without touching the reader.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {


                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Starts the dynamic operation and reports the falling edge timestamps of the index pulse to the host.
    /// </summary>
    [Description("Start the dynamic mode at the specified speed and report the index time.")]
    [Request]
    public class StartDynamicReportIndex_Request : DeviceRequest<StartDynamicReportIndex_Request>
    {
        /// <summary>
        /// Request code 0x03, which sits between StartDynamic and StopDynamic.
        /// </summary>
        public const byte Id = 0x03;

        /// <summary>
        /// Defaults to Rpm10000, the same as StartDynamic_Request.
        /// </summary>
        public StartDynamicReportIndex_Request()
        {
            prismSpeed = PrismSpeed.Rpm10000;
        }

        public StartDynamicReportIndex_Request(PrismSpeed prismSpeed)
        {
            this.prismSpeed = prismSpeed;
        }
        /// <summary>
        /// Same single-enum payload layout as StartDynamic_Request. The two requests differ on the
        /// wire only in their Id.
        /// </summary>
        private PrismSpeed prismSpeed;
        [Description("The speed of the prism.")]
        public PrismSpeed PrismSpeed
        {
            get { return prismSpeed; }
            set { prismSpeed = value; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("StartDynamicReportIndex")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Encodes the speed with the shared enum writer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<PrismSpeed>(prismSpeed, writer);
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Decodes the speed in the same encoding the writer uses.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                prismSpeed = (PrismSpeed)CalrivoSerializeRoot.ReadEnum<PrismSpeed>(reader);

                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Starts the dynamic operation and reports the falling edge timestamps of the index pulse to the host.
    /// </summary>
    [Response]
    [Description("Start the dynamic mode at the specified speed and report the index time.")]
    public class StartDynamicReportIndex_Response : DeviceResponse<StartDynamicReportIndex_Response>
    {
        /// <summary>
        /// Pairs with StartDynamicReportIndex_Request through the shared code.
        /// </summary>
        public const byte Id = 0x03;

        /// <summary>
        /// The acknowledgement has no content.
        /// </summary>
        public StartDynamicReportIndex_Response()
        {
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("StartDynamicReportIndex")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Nothing is read, and the status is set to kOkay.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {


                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Stops the dynamic operation and sets the offset of the zero output code from the index pulse and invokes the static controller.
    /// </summary>
    [Request]
    [Description("Stop the dynamic mode and set the angular distance to the zero deflection angle.")]
    public class StopDynamicZeroFromIndex_Request : DeviceRequest<StopDynamicZeroFromIndex_Request>
    {
        /// <summary>
        /// Request code 0x05. Its payload layout is the same as SetStaticZeroFromIndex_Request, and
        /// only the Id differs.
        /// </summary>
        public const byte Id = 0x05;

        /// <summary>
        /// Sets the angle to a default TD64 so the request can be serialized before the angle is
        /// set.
        /// </summary>
        public StopDynamicZeroFromIndex_Request()
        {
            deflectionAngle = new TD64();
        }

        /// <summary>
        /// Stores the caller's angle unchanged.
        /// </summary>
        public StopDynamicZeroFromIndex_Request(TD64 deflectionAngle)
        {
            this.deflectionAngle = deflectionAngle;
        }
        /// <summary>
        /// Angle from the index pulse's falling edge; the description says it is added to
        /// PrismZero::Fine.
        /// </summary>
        private TD64 deflectionAngle;
        [Description("The angle in radians from the falling edge (at the MCU pin) of the index pulse. \n" +
        "This value is added to the variable PrismZero::Fine, this is to allow the transition from variable in deflection to variable in IM.")]
        public TD64 DeflectionAngle
        {
            get { return deflectionAngle; }
            set { deflectionAngle = value; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("StopDynamicZeroFromIndex")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Writes the angle exactly as SetStaticZeroFromIndex_Request does.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                deflectionAngle.ToBinaryStream(writer);
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Reads the angle back. Any failure leaves Parsed as kError before the exception is
        /// rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack<TD64>(reader, out deflectionAngle);

                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Stops the dynamic operation and sets the offset of the zero output code from the index pulse and invokes the static controller.
    /// </summary>
    [Description("Stop the dynamic mode and set the angular distance to the zero deflection angle.")]
    [Response]
    public class StopDynamicZeroFromIndex_Response : DeviceResponse<StopDynamicZeroFromIndex_Response>
    {
        /// <summary>
        /// Shares code 0x05 with its request.
        /// </summary>
        public const byte Id = 0x05;

        /// <summary>
        /// Reply without fields.
        /// </summary>
        public StopDynamicZeroFromIndex_Response()
        {
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("StopDynamicZeroFromIndex")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Writes no bytes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Reports kOkay without reading.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {


                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Starts to measure the temperature built into the DPC.
    /// </summary>
    [Description("Starts to measure the temperature of the DPC temperature sensor at the specifed interval.")]
    [Request]
    public class StartMeasureTemperature_Request : DeviceRequest<StartMeasureTemperature_Request>
    {
        /// <summary>
        /// Highest request code in the interface. The ReportTemperature_Event messages that follow
        /// this request are separate from its direct reply.
        /// </summary>
        public const byte Id = 0x06;

        /// <summary>
        /// A default TU32 serves as the interval until Interval is assigned.
        /// </summary>
        public StartMeasureTemperature_Request()
        {
            interval = new TU32();
        }

        /// <summary>
        /// Accepts any interval value; zero is not rejected here.
        /// </summary>
        public StartMeasureTemperature_Request(TU32 interval)
        {
            this.interval = interval;
        }
        /// <summary>
        /// Interval between temperature events, in seconds according to the description; for
        /// example, 60 would ask for one report a minute.
        /// </summary>
        private TU32 interval;
        [Description("Interval for events in seconds.")]
        public TU32 Interval
        {
            get { return interval; }
            set { interval = value; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("StartMeasureTemperature")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Writes the interval as a single TU32.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                interval.ToBinaryStream(writer);
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Unpacks the TU32 interval, then marks the request as parsed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack<TU32>(reader, out interval);

                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Starts to measure the temperature built into the DPC.
    /// </summary>
    [Response]
    [Description("Starts to measure the temperature of the DPC temperature sensor at the specifed interval.")]
    public class StartMeasureTemperature_Response : DeviceResponse<StartMeasureTemperature_Response>
    {
        /// <summary>
        /// Same code as StartMeasureTemperature_Request.
        /// </summary>
        public const byte Id = 0x06;

        /// <summary>
        /// The acknowledgement carries no data; temperatures arrive later in
        /// ReportTemperature_Event.
        /// </summary>
        public StartMeasureTemperature_Response()
        {
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override String Func_Name { get { return (("StartMeasureTemperature")); } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #region REVGEN-CODE-HOLD
        /// <summary>
        /// Empty body, nothing to write.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Consumes nothing and ends with kOkay.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {


                Parsed = ParsedStatus.kOkay;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.kError;
                throw;
            }
        }

        #endregion
    }

}
