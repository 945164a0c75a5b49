/*
 * Defines function 0x1E on interface 0x15, which sends one or more value tables to a selected RFE
 * FPGA DAC. The FPGA answers with a SaraFpgaStatus. The request packs six fields in a fixed order:
 * dac, startAddress, tables, tableSize, data, storeTable. ParseBinaryStream reads them back in
 * that order. The enum goes through CalrivoSerializeRoot, and every other field serializes itself
 * or is read through Globals.UnPack. The response holds only the status object.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Brimeto.Types.Request]
    public class RfeFpgaLoadTableCustomSize_Request : DeviceRequest<RfeFpgaLoadTableCustomSize_Request>
    {
        public const byte Id = 0x1E;
        
        /// <summary>
        /// Selects which DAC the tables are meant for; it is written as an enum through
        /// CalrivoSerializeRoot rather than through a T-type.
        /// </summary>
        private RfeFpgaDac dac;
        
        private TU16 startAddress;
        
        private TU16 tables;
        
        private TU16 tableSize;
        
        /// <summary>
        /// The table values themselves. Tables, TableSize and Data are each serialized as set, so
        /// keeping Data's length consistent with Tables times TableSize is up to the caller.
        /// </summary>
        private TArray<TU16> data;
        
        private TBool storeTable;
        
        public RfeFpgaLoadTableCustomSize_Request()
        {
            // default(RfeFpgaDac) is the enum's zero value, whether or not that value is a named
            // member.
            this.dac = default(RfeFpgaDac);
            this.startAddress = new TU16();
            this.tables = new TU16();
            this.tableSize = new TU16();
            this.data = new TArray<TU16>();
            this.storeTable = new TBool();
        }
        
        public RfeFpgaLoadTableCustomSize_Request(RfeFpgaDac dac, TU16 startAddress, TU16 tables, TU16 tableSize, TArray<TU16> data, TBool storeTable)
        {
            this.dac = dac;
            this.startAddress = startAddress;
            this.tables = tables;
            this.tableSize = tableSize;
            this.data = data;
            this.storeTable = storeTable;
        }
        
        [Description("")]
        public RfeFpgaDac Dac
        {
            get { return dac; }
            set {dac = value;}
        }// dac 
        
        [Description("")]
        public TU16 StartAddress
        {
            get { return startAddress; }
            set {startAddress = value;}
        }// startAddress 
        
        [Description("Number of tables to load")]
        public TU16 Tables
        {
            get { return tables; }
            set {tables = value;}
        }// tables 
        
        [Description("The length (number of values) in a table")]
        public TU16 TableSize
        {
            get { return tableSize; }
            set {tableSize = value;}
        }// tableSize 
        
        /// <summary>
        /// The field is a TArray&lt;TU16&gt; but is exposed as TU16[], so the assignments in both
        /// accessors rely on conversions between the two types.
        /// </summary>
        [Description("")]
        public TU16[] Data
        {
            get { return this.data; }
            set {this.data = value;}
        }// Data 
        
        [Description("")]
        public TBool StoreTable
        {
            get { return storeTable; }
            set {storeTable = value;}
        }// storeTable 
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x1E;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "RfeFpgaLoadTableCustomSize";}
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x15;}
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0x00;}
        }
        
        /// <summary>
        /// The six writes below fix the wire layout; ParseBinaryStream must mirror this exact
        /// sequence.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum comes first on the wire, so its encoded width decides where
                // startAddress begins.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(this.dac, writer);
                this.startAddress.ToBinaryStream(writer);
                this.tables.ToBinaryStream(writer);
                this.tableSize.ToBinaryStream(writer);
                // The array's own encoding decides how its length is carried; this class writes no
                // separate count beyond the Tables and TableSize fields.
                this.data.ToBinaryStream(writer);
                this.storeTable.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Assigned through the Dac property, while the later fields are written directly
                // through out.
                this.Dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
                Globals.UnPack(reader, out this.startAddress);
                Globals.UnPack(reader, out this.tables);
                Globals.UnPack(reader, out this.tableSize);
                // The array is read before storeTable, so a short or malformed array shifts or
                // breaks the read of the final flag.
                Globals.UnPack(reader, out this.data);
                Globals.UnPack(reader, out this.storeTable);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
    
    [Brimeto.Types.Response]
    public class RfeFpgaLoadTableCustomSize_Response : DeviceResponse<RfeFpgaLoadTableCustomSize_Response>
    {
        public const byte Id = 0x1E;
        
        /// <summary>
        /// Initialized to a new SaraFpgaStatus in the default constructor, so the status is never
        /// null before parsing.
        /// </summary>
        private SaraFpgaStatus status;
        
        public RfeFpgaLoadTableCustomSize_Response()
        {
            this.status = new SaraFpgaStatus();
        }
        
        public RfeFpgaLoadTableCustomSize_Response(SaraFpgaStatus status)
        {
            this.status = status;
        }
        
        [Description("")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set {status = value;}
        }// status 
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x1E;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "RfeFpgaLoadTableCustomSize";}
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x15;}
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0x00;}
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The status object writes itself; its layout is defined by SaraFpgaStatus, not
                // here.
                this.status.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Replaces the whole status object with the one unpacked from the stream.
                Globals.UnPack(reader, out this.status);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
