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
    /// Reads current status.
    /// </summary>
    [Response]
    [Description(@"Reads current status.")]
    public class RfeFpgaStatus_Response : DeviceResponse<RfeFpgaStatus_Response>
    {
        #region Constants and Readonly
        /// <summary>
        /// Func_Id for RfeFpgaStatus_Response
        /// </summary>
        public const byte Id = 0x0D;
        
        #endregion //Constants and Readonly
        
        #region Construction and finalization
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeFpgaStatus_Response"/> class.
        /// </summary>
        public RfeFpgaStatus_Response()
        {
            // Creates a default RfeFpgaResponse so ToBinaryStream has an object to write before
            // any parse has run.
            this.fpgaResponse = new RfeFpgaResponse ();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeFpgaStatus_Response"/> class
        /// with the specified parameters
        /// </summary>
        /// <param name="fpgaResponse">Response from FPGA status.</param>
        public RfeFpgaStatus_Response(RfeFpgaResponse fpgaResponse)
        {
            // Keeps the caller's instance; it is not copied.
            this.fpgaResponse = fpgaResponse;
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
        /// Response from FPGA status.
        /// </summary>
        [Description(@"Response from FPGA status.")]
        public RfeFpgaResponse FpgaResponse
        {
            get { return this.fpgaResponse; }
            set{ this.fpgaResponse = value; }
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
            get { return "RfeFpgaStatus" ; }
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
                // The payload is only the FPGA response object, written by its own serializer.
                this.fpgaResponse.ToBinaryStream (writer);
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
                // UnPack replaces the default object with a newly read one.
                Globals.UnPack (reader, out this.fpgaResponse);
                // Good is set only after the FPGA response has been fully read.
                this.Parsed = ParsedStatus.Good;
            }
            catch (Exception)
            {
                // Set Bad before rethrowing so the failure stays visible on the object.
                this.Parsed = ParsedStatus.Bad;
                throw;
            }
        }
        #endregion //Methods

        #region Data members
        /// <summary>
        /// Response from FPGA status.
        /// </summary>
        private RfeFpgaResponse fpgaResponse;

        #endregion //Data members
    }
    #endregion //Response Class
}
