/*
 * Holds the reply to GetSaraTable: two TU32 counts followed by a TArray of TU16 values, serialized
 * in the order numberOfTables, tableSize, table. The property descriptions say the array holds all
 * tables one after another, so 2 tables of size 3 would carry 6 values. The code itself stores the
 * three fields as read and does not relate the array's length to the counts. The Table property
 * exposes the array as a plain TU16[] through the casts TArray defines.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [ResponseAttribute]
    public class GetSaraTable_Response : DeviceResponse<GetSaraTable_Response>
    {
        public const byte Id = 44;
        public GetSaraTable_Response()
        {
            numberOfTables = new TU32();
            tableSize = new TU32();
            // Starts with a new TArray, so Table and ToBinaryStream have an object to work with
            // before parsing.
            table = new TArray<TU16>();
        }

        public GetSaraTable_Response(TU32 numberOfTables, TU32 tableSize, TArray<TU16> table) { this.numberOfTables = numberOfTables;this.tableSize = tableSize;this.table = table; }

        #region Response properties
    
        private TU32 numberOfTables;
        [Description("Number of tables Sara is set to run for the moment.")]
        public TU32  NumberOfTables
        {
            get { return numberOfTables; }
            set { numberOfTables = value; }
        }
    
        private TU32 tableSize;
        [Description("The length, numbers of values, in every table.")]
        public TU32  TableSize
        {
            get { return tableSize; }
            set { tableSize = value; }
        }
    
        private TArray<TU16> table;
        [Description("An array with TU16 values there all tables are following after each other.")]
        public TU16 []  Table
        {
            // Converts through the casts TArray defines, so callers see a TU16[] while the field
            // stays a TArray.
            get { return (TU16[])table; }
            set { table = (TArray<TU16>)value; }
        }
        #endregion

        #region Response Attributes

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetSaraTable"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #endregion

        #region Response Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            { 
                numberOfTables.ToBinaryStream(writer);
                tableSize.ToBinaryStream(writer);
                // The array is written last, after both counts, and ParseBinaryStream reads in the
                // same order.
                table.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out numberOfTables);
                Globals.UnPack(reader, out tableSize);
                // Globals.UnPack fills the array from the stream. If this call fails, both counts
                // already hold their new values.
                Globals.UnPack(reader, out table);
            
                Parsed = ParsedStatus.Copied;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Exceeded;
                throw;
            }
        }

        #endregion

    }
}
