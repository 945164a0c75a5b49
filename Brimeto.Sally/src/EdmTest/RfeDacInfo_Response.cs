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
    #region Response Class
    /// <summary>
    /// Info on DAC MCP4728
    /// </summary>
    [Response]
    [Obsolete]
    public class RfeDacInfo_Response : DeviceResponse<RfeDacInfo_Response>
    {
        #region Constants and Readonly
        /// <summary>
        /// Func_Id for RfeDacInfo_Response
        /// </summary>
        public const byte Id = 0x0A;
        
        #endregion //Constants and Readonly
        
        #region Construction and finalization
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeDacInfo_Response"/> class.
        /// </summary>
        public RfeDacInfo_Response()
        {
            // Start with an empty channel array so ToBinaryStream has an instance to write when no
            // channels are given.
            this.channels = new TArray<Mcp4728ChannelData> ();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeDacInfo_Response"/> class
        /// with the specified parameters
        /// </summary>
        /// <param name="channels">DAC channel A-D</param>
        public RfeDacInfo_Response(TArray<Mcp4728ChannelData> channels)
        {
            // Keeps the caller's array instance, so later changes made through that reference show
            // up in this message.
            this.channels = channels;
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
        /// DAC channel A-D
        /// </summary>
        [Description(@"DAC channel A-D")]
        public Mcp4728ChannelData[] Channels
        {
            // The property type is Mcp4728ChannelData[] while the field is a TArray, so get and
            // set rely on the conversions TArray defines between the two.
            get { return this.channels; }
            set{ this.channels = value; }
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
            get { return "RfeDacInfo" ; }
        }
        
        /// <summary>
        /// Interface Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Every message in this group uses interface 0x15, so only Func_Id tells them apart.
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
                this.channels.ToBinaryStream (writer);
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
                // Parsing replaces the field with whatever UnPack yields; the array made in the
                // constructor is not reused.
                Globals.UnPack (reader, out this.channels);
                // Good is set only after the whole read has finished, so a read that throws
                // partway never reports Good.
                this.Parsed = ParsedStatus.Good;
            }
            catch (Exception)
            {
                // Mark the message Bad before rethrowing, so code that catches the exception still
                // finds the failed state on the object.
                this.Parsed = ParsedStatus.Bad;
                throw;
            }
        }
        #endregion //Methods

        #region Data members
        /// <summary>
        /// DAC channel A-D
        /// </summary>
        private TArray<Mcp4728ChannelData> channels;

        #endregion //Data members
    }
    #endregion //Response Class
}
