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
    /// Response for response behind SetDacValue
    /// </summary>
    [Response]
    [Obsolete]
    public class RfeDacWrite_Response : DeviceResponse<RfeDacWrite_Response>
    {
        #region Constants and Readonly
        /// <summary>
        /// Func_Id for RfeDacWrite_Response
        /// </summary>
        public const byte Id = 0x0B;
        
        #endregion //Constants and Readonly
        
        #region Construction and finalization
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeDacWrite_Response"/> class.
        /// </summary>
        public RfeDacWrite_Response()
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
            get { return false; }
        }
        
        /// <summary>
        /// Function Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // The request and its response share Func_Id 0x0B; the class type tells them apart.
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
            // This response has no payload, so nothing is written and the message body is empty.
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
                // Nothing is read and count is not used, so parsing always ends in Good unless the
                // base class throws.
                this.Parsed = ParsedStatus.Good;
            }
            catch (Exception)
            {
                // Only an exception raised before the Good assignment could reach this branch.
                this.Parsed = ParsedStatus.Bad;
                throw;
            }
        }
        #endregion //Methods
    }
    #endregion //Response Class
}
