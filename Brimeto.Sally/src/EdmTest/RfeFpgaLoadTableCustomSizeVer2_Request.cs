/*
 * Carries one request on interface 21, function 71, that sends a DAC selection, a start address, a
 * table count, a per-table length, a list of values and a store flag. Callers fill the fields
 * through either constructor or the properties, and ToBinaryStream then writes them in a fixed
 * order. ParseBinaryStream reads the same fields back in that same order and records success or
 * failure in Parsed. The field order in the two methods is the stream layout, so both must change
 * together.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Load DAC table with data
    /// </summary>
    [RequestAttribute()]
    public class RfeFpgaLoadTableCustomSizeVer2_Request : DeviceRequest<RfeFpgaLoadTableCustomSizeVer2_Request>  // INTERFACE_NUM = 21, REQUEST_ID = 71
    {
        public const byte Id = 71; // Actual Request


	    #region Fields
	    /// <summary>
	    /// Written first in the stream, as an enum through WriteEnum rather than as a
	    /// DeviceValueType like the other fields.
	    /// </summary>
	    private RfeFpgaDac dac;
	    private TU16 startAddress;
	    /// <summary>
	    /// Number of tables to load
	    /// </summary>
	    private TU16 tables;
	    /// <summary>
	    /// The length (number of values) in a table
	    /// </summary>
	    private TU16 tableSize;
	    /// <summary>
	    /// Held as a TArray so it can write itself to the stream; the Data property exposes it as a
	    /// TU16[] through casts.
	    /// </summary>
	    private TArray<TU16> data;
	    private TBool storeTable;
	    #endregion Fields
	    #region Constructors
		public RfeFpgaLoadTableCustomSizeVer2_Request()
			: base()
		{		
			// Every field is given a value here so a request built with no arguments can be
			// written without further setup.
			dac = new RfeFpgaDac();
			startAddress = new TU16();
			tables = new TU16();
			tableSize = new TU16();
			data = new TArray<TU16>();
			storeTable = new TBool();
		}

        /// <summary>
        /// Stores the arguments as given. By the field descriptions, 2 tables of 100 values would
        /// mean 200 entries in data, but nothing here checks that length against tables and
        /// tableSize.
        /// </summary>
        public RfeFpgaLoadTableCustomSizeVer2_Request(RfeFpgaDac dac, TU16 startAddress, TU16 tables, TU16 tableSize, TArray<TU16> data, TBool storeTable)
            : base()
        {
            this.dac = dac;
            this.startAddress = startAddress;
            this.tables = tables;
            this.tableSize = tableSize;
            this.data = data;
            this.storeTable = storeTable;
        }
        #endregion Constructors
        #region Properties
        [System.ComponentModel.Description(null)]
        public RfeFpgaDac Dac
        {
            get
            {
                return dac;
            }
            set
            {
                dac = value;
            }
        }
        [System.ComponentModel.Description(null)]
        public TU16 StartAddress
        {
            get
            {
                return startAddress;
            }
            set
            {
                startAddress = value;
            }
        }
        [System.ComponentModel.Description("Number of tables to load")]
        public TU16 Tables
        {
            get
            {
                return tables;
            }
            set
            {
                tables = value;
            }
        }
        [System.ComponentModel.Description("The length (number of values) in a table")]
        public TU16 TableSize
        {
            get
            {
                return tableSize;
            }
            set
            {
                tableSize = value;
            }
        }
        [System.ComponentModel.Description(null)]
        public TU16[] Data
        {
            // The getter relies on TArray's conversion to TU16[], and the setter converts back so
            // the field stays a TArray for serialization.
            get
            {
                return (TU16[])data;
            }
            set
            {
                data = (TArray<TU16>)value;
            }
        }
        [System.ComponentModel.Description(null)]
        public TBool StoreTable
        {
            get
            {
                return storeTable;
            }
            set
            {
                storeTable = value;
            }
        }

        #endregion Properties NOT INCLUDING INTERFACE/FUNCTION PROPERTIES
        #region Interface/Function Properties
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
		
		[System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
		
		[System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "RfeFpgaLoadTableCustomSizeVer2"; } }
		
		/// <summary>
		/// Interface 21 together with Id 71 names this function; the response class reports the
		/// same pair.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override Byte Func_InterfaceId { get { return 21; } }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #endregion Interface/Function Properties
        #region Methods
        /// <summary>
        /// Write to binary stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order is dac, startAddress, tables, tableSize, data, storeTable.
                // ParseBinaryStream reads in exactly this order, so reordering either side
                // misaligns every later field.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
				((DeviceValueType)startAddress).ToBinaryStream(writer);
				((DeviceValueType)tables).ToBinaryStream(writer);
				((DeviceValueType)tableSize).ToBinaryStream(writer);
				data.ToBinaryStream(writer);
				((DeviceValueType)storeTable).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse from binary stream
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
				// Each UnPack assigns its field through out, replacing the field's previous value.
				Globals.UnPack(reader, out startAddress);
				Globals.UnPack(reader, out tables);
				Globals.UnPack(reader, out tableSize);
				Globals.UnPack(reader, out data);
				Globals.UnPack(reader, out storeTable);
                // Reached only after all six fields are read, so Ok means the whole payload
                // parsed.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // Fields read before the failure may already hold new values. For example, if
		        // reading data fails, dac through tableSize come from this stream while storeTable
		        // keeps its old value.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
