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
    /// Writes and reads Spi buffer (2 x16 words).
    /// </summary>
    [Request]
    [Description(@"Writes and reads Spi buffer (2 x16 words).")]
    public class RfeFpgaSpiTest_Request : DeviceRequest<RfeFpgaSpiTest_Request>
    {
        #region Constants and Readonly
        /// <summary>
        /// Func_Id for RfeFpgaSpiTest_Request
        /// </summary>
        public const byte Id = 0x0C;
        
        #endregion //Constants and Readonly
        
        #region Construction and finalization
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeFpgaSpiTest_Request"/> class.
        /// </summary>
        public RfeFpgaSpiTest_Request()
        {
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
            // The request carries no fields; sending it on its own asks for the SPI test.
            get { return false; }
        }
        
        /// <summary>
        /// Function Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // Id 0x0C matches RfeFpgaSpiTest_Response, which carries the data read back.
            get { return Id; }
        }
        
        /// <summary>
        /// Function Name
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "RfeFpgaSpiTest" ; }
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
            // No fields are written, so the request body is zero bytes long.
            try
            {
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
                // There is nothing to read, so count is ignored and the status is set to Good at
                // once.
                this.Parsed = ParsedStatus.Good;
            }
            catch (Exception)
            {
                // Mark Bad before rethrowing so the object keeps the failed state.
                this.Parsed = ParsedStatus.Bad;
                throw;
            }
        }
        #endregion //Methods
    }
    #endregion //Request Class
}
