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
    /// This class implements the Sally device event EventFrameBlocks. 
    /// </summary>
    /// <remarks>
    /// <para><b>Assembly:</b> Sally_API <br/><b>Namespace:</b> Brimeto.Sally.TrackerService</para>
    /// <para><b>Interface:</b> InterfaceType_TrackerService = 45 [0x2D] (Sally/Sally_Messages/Interfaces/TrackerService)</para>
    /// <para><b>Event Id:</b> EVENT_FRAME_BLOCKS = 2 [0x0002]</para>
    /// <para>Fired by the following firmware services.</para>
    /// <list type="bullet">
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Drivers/AOM_Driver">AOM_Driver</see> If no Sally parameters are defined, see each driver for supported events.</description></item>
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Drivers/CTL_Driver">CTL_Driver</see> If no Sally parameters are defined, see each driver for supported events.</description></item>
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Drivers/FrameGrabber_Driver">FrameGrabber_Driver</see> If no Sally parameters are defined, see each driver for supported events.</description></item>
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Tasks/Distanceometer">Distanceometer</see> </description></item>
    /// </list>
    /// </remarks>
    [DeviceEvent]
    public class EventFrameBlocks_Event : DeviceEventFromServer<EventFrameBlocks_Event>
    {
        /// <summary>
        /// Event id within the tracker service interface. The frame header event uses 1, so the two
        /// events are told apart by this id.
        /// </summary>
        public const byte Id = 2;

        #region constructors

		/// <summary>
		/// Default Constructor of EventFrameBlocks_Event
		/// </summary>
		public EventFrameBlocks_Event()
        {
			// Fields start as default objects rather than null so serialization works on a new
			// instance.
			this.blockCount = new TU16();
			this.lastBlock = new TBool();
			this.frameData = new TBlob();

        }

		/// <summary>
		/// Constructor of EventFrameBlocks_Event
		/// </summary>
        public EventFrameBlocks_Event(
            TU16 blockCount,
            TBool lastBlock,
            TBlob frameData
            )
        {
            this.blockCount = blockCount;
            this.lastBlock = lastBlock;
            this.frameData = frameData;
        }

        #endregion

    #region member variables
        /// <summary>
        /// A frame arrives as numbered blocks. BlockCount orders them and LastBlock marks the one
        /// that ends the frame.
        /// </summary>
        private TU16 blockCount;
        private TBool lastBlock;
        private TBlob frameData;
    #endregion

    #region public properties

        [Description("The number of this block, sequence counter.")]
        public TU16 BlockCount
        {
            get { return this.blockCount; }
            set { this.blockCount = value; }
        }

        [Description("Marks the final block of the frame.")]
        public TBool LastBlock
        {
            get { return this.lastBlock; }
            set { this.lastBlock = value; }
        }

        [Description("A portion of the frame contained in a blob.")]
        public TBlob FrameData
        {
            get { return this.frameData; }
            set { this.frameData = value; }
        }

        [Browsable(false)]
        public override byte Func_Id        
        {
            get { return (byte)Id; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal        
        {
            get { return false; }
        }
        
        [Browsable(false)]
	    public override string Func_Name	
        {
            get { return "EventFrameBlocks"; }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId		
        {
            get { return (byte)Enum_InterfaceType.InterfaceType_TrackerService; }
        }

    #endregion
    
    #region public functions

    
        
    /// <summary>
    /// Wire layout is block number, last-block flag, then the blob. It must match
    /// ParseBinaryStream.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {
            ((DeviceValueType)this.blockCount).ToBinaryStream(writer);
((DeviceValueType)this.lastBlock).ToBinaryStream(writer);
((DeviceValueType)this.frameData).ToBinaryStream(writer);


        }
        catch (Exception)
        {
            throw;
        }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
        try
        {
            // Reads in write order, with the blob last.
            Globals.UnPack(reader, out this.blockCount);
Globals.UnPack(reader, out this.lastBlock);
Globals.UnPack(reader, out this.frameData);

            this.Parsed = ParsedStatus.PARSED_OK;
        }
        catch (Exception)
        {
            // Marks the event as failed before rethrowing, so Parsed reports the bad data to a
            // caller that catches the exception.
            this.Parsed = ParsedStatus.PARSED_FAILED_BAD_DATA;
            throw;
        }
    }
    
    #endregion
    
    }
}
