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
    /// Loads a part of the table for the dac.
    /// </summary>
    [Request]
    [Description(@"Loads a part of the table for the dac.")]
    public class RfeFpgaLoadTable_Request : DeviceRequest<RfeFpgaLoadTable_Request>
    {
        #region Constants and Readonly
        /// <summary>
        /// Func_Id for RfeFpgaLoadTable_Request
        /// </summary>
        public const byte Id = 0x0E;
        
        #endregion //Constants and Readonly
        
        #region Construction and finalization
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeFpgaLoadTable_Request"/> class.
        /// </summary>
        public RfeFpgaLoadTable_Request()
        {
            // Defaults: DAC1, address 0, no data words and no store. Real loads need 2 to 18 words
            // and a computed address.
            this.dac = RfeFpgaDac.Dac1;
            this.startAddress = 0;
            this.data = new TArray<TU16> ();
            this.storeTable = false;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeFpgaLoadTable_Request"/> class
        /// with the specified parameters
        /// </summary>
        /// <param name="dac"></param>
        /// <param name="startAddress">tabX * tabSize + tabPart * N (tabX 0-19, tabSize normally 342 (18x19), tabPart 0, 1, 2..., N normally 18 (2-18 number of data for one request)</param>
        /// <param name="data">Data to load (2-18 words of 10-bits data)</param>
        /// <param name="storeTable">Set to true to store table segment in VA (to be used automatically following runs in DYNAMIC mode). Note supports only one table (18x19 data).</param>
        public RfeFpgaLoadTable_Request(RfeFpgaDac dac, TU16 startAddress, TArray<TU16> data, TBool storeTable)
        {
            this.dac = dac;
            // Address example: table 2, part 3 with N 18 and table size 342 gives 2*342 + 3*18 =
            // 684 + 54 = 738. The largest, table 19 with table size 342, starts at 6498, which
            // fits in TU16.
            this.startAddress = startAddress;
            // The data array is stored by reference. No check is made here on the 2 to 18 word
            // count or on the 10-bit word range (0 to 1023).
            this.data = data;
            this.storeTable = storeTable;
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
        
        [Description(@"")]
        public RfeFpgaDac Dac
        {
            get { return this.dac; }
            set{ this.dac = value; }
        }
        
        /// <summary>
        /// tabX * tabSize + tabPart * N (tabX 0-19, tabSize normally 342 (18x19), tabPart 0, 1, 2..., N normally 18 (2-18 number of data for one request)
        /// </summary>
        [Description(@"tabX * tabSize + tabPart * N (tabX 0-19, tabSize normally 342 (18x19), tabPart 0, 1, 2..., N normally 18 (2-18 number of data for one request)")]
        public TU16 StartAddress
        {
            get { return this.startAddress; }
            set{ this.startAddress = value; }
        }
        
        /// <summary>
        /// Data to load (2-18 words of 10-bits data)
        /// </summary>
        [Description(@"Data to load (2-18 words of 10-bits data)")]
        public TU16[] Data
        {
            get { return this.data; }
            set{ this.data = value; }
        }
        
        /// <summary>
        /// Set to true to store table segment in VA (to be used automatically following runs in DYNAMIC mode). Note supports only one table (18x19 data).
        /// </summary>
        [Description(@"Set to true to store table segment in VA (to be used automatically following runs in DYNAMIC mode). Note supports only one table (18x19 data).")]
        public TBool StoreTable
        {
            get { return this.storeTable; }
            set{ this.storeTable = value; }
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
            get { return "RfeFpgaLoadTable" ; }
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
                // Wire order is dac, startAddress, data, storeTable. ParseBinaryStream must read
                // in the same order.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac> (this.dac, writer);
                this.startAddress.ToBinaryStream (writer);
                // Nothing else in this message records the word count, so the array's own
                // serialization has to carry its length.
                this.data.ToBinaryStream (writer);
                this.storeTable.ToBinaryStream (writer);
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
                // The enum is read back with the same helper that wrote it.
                this.dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac> (reader);
                Globals.UnPack (reader, out this.startAddress);
                Globals.UnPack (reader, out this.data);
                Globals.UnPack (reader, out this.storeTable);
                // Good is set only after all four fields have been read.
                this.Parsed = ParsedStatus.Good;
            }
            catch (Exception)
            {
                // Set Bad before rethrowing so callers see the failed parse.
                this.Parsed = ParsedStatus.Bad;
                throw;
            }
        }
        #endregion //Methods

        #region Data members
        private RfeFpgaDac dac;
        /// <summary>
        /// tabX * tabSize + tabPart * N (tabX 0-19, tabSize normally 342 (18x19), tabPart 0, 1, 2..., N normally 18 (2-18 number of data for one request)
        /// </summary>
        private TU16 startAddress;
        /// <summary>
        /// Data to load (2-18 words of 10-bits data)
        /// </summary>
        private TArray<TU16> data;
        /// <summary>
        /// Set to true to store table segment in VA (to be used automatically following runs in DYNAMIC mode). Note supports only one table (18x19 data).
        /// </summary>
        private TBool storeTable;

        #endregion //Data members
    }
    #endregion //Request Class
}
