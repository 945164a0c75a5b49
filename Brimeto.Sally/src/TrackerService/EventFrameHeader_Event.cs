/*
 * Describes a captured tracker frame as event 1 of the tracker service interface: its capture
 * time, width, height and frame type. ToBinaryStream writes the three device values and then the
 * frame type enum. ParseBinaryStream reads them back in that order and records the result in
 * Parsed. Func_Id, Func_Name and Func_InterfaceId identify the event; EventFrameBlocks_Event, on
 * the same interface, uses Id 2.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Sally;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.TrackerService
{
    /// <summary>
    /// This class implements the Sally device event EventFrameHeader. 
    /// </summary>
    /// <remarks>
    /// <para><b>Assembly:</b> Sally_API <br/><b>Namespace:</b> Brimeto.Sally.TrackerService</para>
    /// <para><b>Interface:</b> InterfaceType_TrackerService = 45 [0x2D] (Sally/Sally_Messages/Interfaces/TrackerService)</para>
    /// <para><b>Event Id:</b> EVENT_FRAME_HEADER = 1 [0x0001]</para>
    /// <para>Fired by the following firmware services.</para>
    /// <list type="bullet">
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Drivers/AOM_Driver">AOM_Driver</see> If no Sally parameters are defined, see each driver for supported events.</description></item>
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Drivers/CTL_Driver">CTL_Driver</see> If no Sally parameters are defined, see each driver for supported events.</description></item>
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Drivers/FrameGrabber_Driver">FrameGrabber_Driver</see> If no Sally parameters are defined, see each driver for supported events.</description></item>
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Tasks/Distanceometer">Distanceometer</see> </description></item>
    /// </list>
    /// </remarks>
    [DeviceEvent]
    public class EventFrameHeader_Event : DeviceEventFromServer<EventFrameHeader_Event>
    {
        /// <summary>
        /// Returned as a byte by Func_Id.
        /// </summary>
        public const byte Id = 1;

        #region constructors

		/// <summary>
		/// Default Constructor of EventFrameHeader_Event
		/// </summary>
		public EventFrameHeader_Event()
        {
			this.frameTime = new TSyncTime();
			this.width = new TU16();
			this.height = new TU16();
			// A new header reports frame type Off until a value is set or parsed.
			this.frameType = ResponseFrameType.Off;

        }

		/// <summary>
		/// Constructor of EventFrameHeader_Event
		/// </summary>
        public EventFrameHeader_Event(
            TSyncTime frameTime,
            TU16 width,
            TU16 height,
            ResponseFrameType frameType
            )
        {
            // Stores the four arguments as given, with no checks.
            this.frameTime = frameTime;
            this.width = width;
            this.height = height;
            this.frameType = frameType;
        }

        #endregion

    #region member variables
        private TSyncTime frameTime;
        private TU16 width;
        private TU16 height;
        /// <summary>
        /// An enum rather than a device value type, so it is serialised through
        /// CalrivoSerializeRoot instead of its own ToBinaryStream.
        /// </summary>
        private ResponseFrameType frameType;
    #endregion

    #region public properties

        [Description("The system time at which the frame was captured.")]
        public TSyncTime FrameTime
        {
            get { return this.frameTime; }
            set { this.frameTime = value; }
        }

        [Description("The width of the frame.")]
        public TU16 Width
        {
            get { return this.width; }
            set { this.width = value; }
        }

        [Description("The height of the image.")]
        public TU16 Height
        {
            get { return this.height; }
            set { this.height = value; }
        }

        [Description("This describes the type of frame to arrive.")]
        public ResponseFrameType FrameType
        {
            get { return this.frameType; }
            set { this.frameType = value; }
        }

        /// <summary>
        /// Browsable(false) hides the identifier properties from property grids, so only the
        /// payload properties are shown.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id        
        {
            get { return (byte)Id; }
        }
        
        /// <summary>
        /// The DefaultValue matches the constant returned, so a property grid never shows this
        /// value as changed.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal        
        {
            get { return false; }
        }
        
        [Browsable(false)]
	    public override string Func_Name	
        {
            // A fixed name that leaves out the _Event suffix of the class name.
            get { return "EventFrameHeader"; }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId		
        {
            // The interface enum member is cast to byte because the base property is declared as
            // byte.
            get { return (byte)Enum_InterfaceType.InterfaceType_TrackerService; }
        }

    #endregion
    
    #region public functions

    
        
    public override void ToBinaryStream(BinaryWriter writer)
    {
        // Writes the frame time, width and height through their own ToBinaryStream, then the frame
        // type enum.
        try
        {
            ((DeviceValueType)this.frameTime).ToBinaryStream(writer);
((DeviceValueType)this.width).ToBinaryStream(writer);
((DeviceValueType)this.height).ToBinaryStream(writer);
// The enum goes last, after the three device values, and ReadEnum in ParseBinaryStream must stay
// in the same position.
CalrivoSerializeRoot.WriteEnum<ResponseFrameType>(this.frameType, writer);


        }
        catch (Exception)
        {
            // Rethrows unchanged, keeping the original stack trace.
            throw;
        }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
        try
        {
            // Each read advances the reader, so these lines must keep the order used by
            // ToBinaryStream.
            Globals.UnPack(reader, out this.frameTime);
Globals.UnPack(reader, out this.width);
Globals.UnPack(reader, out this.height);
// The result of ReadEnum is cast back to ResponseFrameType before it is stored.
this.frameType = (ResponseFrameType)CalrivoSerializeRoot.ReadEnum<ResponseFrameType>(reader);

            // Reached only after all four reads succeed.
            this.Parsed = ParsedStatus.PARSED_OK;
        }
        catch (Exception)
        {
            // Values read before the failure keep their new values; Parsed records that the data
            // as a whole was bad.
            this.Parsed = ParsedStatus.PARSED_FAILED_BAD_DATA;
            throw;
        }
    }
    
    #endregion
    
    }
}
