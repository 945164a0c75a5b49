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
    /// Writes and reads Spi buffer (2 x16 words).
    /// </summary>
    [Response]
    [Description(@"Writes and reads Spi buffer (2 x16 words).")]
    public class RfeFpgaSpiTest_Response : DeviceResponse<RfeFpgaSpiTest_Response>
    {
        #region Constants and Readonly
        /// <summary>
        /// Func_Id for RfeFpgaSpiTest_Response
        /// </summary>
        public const byte Id = 0x0C;
        
        #endregion //Constants and Readonly
        
        #region Construction and finalization
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeFpgaSpiTest_Response"/> class.
        /// </summary>
        public RfeFpgaSpiTest_Response()
        {
            // Starts with an empty array so serializing a new instance writes an empty list rather
            // than failing on a missing field.
            this.rxData = new TArray<TU32> ();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeFpgaSpiTest_Response"/> class
        /// with the specified parameters
        /// </summary>
        /// <param name="rxData">Data read over SPI.</param>
        public RfeFpgaSpiTest_Response(TArray<TU32> rxData)
        {
            // The caller's array is stored by reference, not copied.
            this.rxData = rxData;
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
        /// Data read over SPI.
        /// </summary>
        [Description(@"Data read over SPI.")]
        public TU32[] RxData
        {
            // Get and set convert between TU32[] and TArray through the conversions TArray
            // provides.
            get { return this.rxData; }
            set{ this.rxData = value; }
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
            try
            {
                // The whole payload is the rxData array, with nothing else before or after it.
                this.rxData.ToBinaryStream (writer);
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
                // UnPack replaces the field with the array read from the stream; count is not used
                // to limit it.
                Globals.UnPack (reader, out this.rxData);
                // Good is set only after the array has been fully read.
                this.Parsed = ParsedStatus.Good;
            }
            catch (Exception)
            {
                // Set Bad before rethrowing so callers can check the failed parse on the object.
                this.Parsed = ParsedStatus.Bad;
                throw;
            }
        }
        #endregion //Methods

        #region Data members
        /// <summary>
        /// Data read over SPI.
        /// </summary>
        private TArray<TU32> rxData;

        #endregion //Data members
    }
    #endregion //Response Class
}
