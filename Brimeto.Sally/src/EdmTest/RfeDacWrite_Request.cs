#region Using Derectices

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Sally.EdmTest;
using Brimeto.Types;
using Brimeto.Types.Devices;

#endregion

namespace Brimeto.Sally.EdmTest
{
    #region Request Class
    /// <summary>
    /// Writes 12-bit value to channel in DAC. Optionally also save data in memeory (if not skipped during next boot).
    /// </summary>
    [Request]
    [Obsolete]
    public class RfeDacWrite_Request : DeviceRequest<RfeDacWrite_Request>
    {
        #region Constants and Readonly
        /// <summary>
        /// Func_Id for RfeDacWrite_Request
        /// </summary>
        public const byte Id = 0x0B;
        
        #endregion //Constants and Readonly
        
        #region Construction and finalization
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeDacWrite_Request"/> class.
        /// </summary>
        public RfeDacWrite_Request()
        {
            // Defaults to channel A, value 0 and no EEPROM store, so a bare instance writes zero
            // to channel A without keeping it in EEPROM.
            this.channel = Mcp4728Channel.ChannelA;
            this.value = 0;
            this.eeProm = false;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeDacWrite_Request"/> class
        /// with the specified parameters
        /// </summary>
        /// <param name="channel">Channel to set</param>
        /// <param name="value">12-bit value to set (0-4095).</param>
        /// <param name="eeProm">Set to True if value should be stored in internal EEPROM in MCP4728.</param>
        public RfeDacWrite_Request(Mcp4728Channel channel, TU16 value, TBool eeProm)
        {
            this.channel = channel;
            // No range check is done here. A value above 4095 is written exactly as given, because
            // only 0 to 4095 fit the 12 bits.
            this.value = value;
            this.eeProm = eeProm;
        }
        #endregion //Construction and finalization

        #region Properties
        /// <summary>
        /// Gets a value indicating whether this instance is internal message.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        
        /// <summary>
        /// Channel to set
        /// </summary>
        [Description(@"Channel to set")]
        public Mcp4728Channel Channel
        {
            get { return this.channel; }
            set{ this.channel = value; }
        }
        
        /// <summary>
        /// 12-bit value to set (0-4095).
        /// </summary>
        [Description(@"12-bit value to set (0-4095).")]
        public TU16 Value
        {
            get { return this.value; }
            set{ this.value = value; }
        }
        
        /// <summary>
        /// Set to True if value should be stored in internal EEPROM in MCP4728.
        /// </summary>
        [Description(@"Set to True if value should be stored in internal EEPROM in MCP4728.")]
        public TBool EeProm
        {
            get { return this.eeProm; }
            set{ this.eeProm = value; }
        }
        
        /// <summary>
        /// Function Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        
        /// <summary>
        /// Function Name
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "RfeDacWrite" ; }
        }
        
        /// <summary>
        /// Interface Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x15; }
        }
        
        /// <summary>
        /// Timeout
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (ushort)0; }
        }	
        #endregion //Properties

        #region Methods
        /// <summary>
        /// to binary stream
        /// </summary>
        /// <param name="writer">the binary writer</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Wire order is channel, value, eeProm. ParseBinaryStream reads the fields in this
                // same order, so any change must be made on both sides.
                CalrivoSerializeRoot.WriteEnum<Mcp4728Channel> (this.channel, writer);
                this.value.ToBinaryStream (writer);
                this.eeProm.ToBinaryStream (writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The enum is read back through the same helper that wrote it, so the channel is
                // encoded the same way in both directions.
                this.channel = (Mcp4728Channel)CalrivoSerializeRoot.ReadEnum<Mcp4728Channel> (reader);
                // UnPack fills the field through out, so the old value is replaced even when the
                // constructor set it.
                Globals.UnPack (reader, out this.value);
                Globals.UnPack (reader, out this.eeProm);
                // Good is reached only once all three fields have been read without an exception.
                this.Parsed = ParsedStatus.Good;
            }
            catch (Exception)
            {
                // Set Bad before rethrowing so the object records the failure the caller sees.
                this.Parsed = ParsedStatus.Bad;
                throw;
            }
        }
        #endregion //Methods

        #region Data members
        /// <summary>
        /// Channel to set
        /// </summary>
        private Mcp4728Channel channel;
        /// <summary>
        /// 12-bit value to set (0-4095).
        /// </summary>
        private TU16 value;
        /// <summary>
        /// Set to True if value should be stored in internal EEPROM in MCP4728.
        /// </summary>
        private TBool eeProm;

        #endregion //Data members
    }
    #endregion //Request Class
}
