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
    /// Sets parameters for debug commands.
    /// </summary>
    [Request]
    [Description(@"Sets parameters for debug commands.")]
    public class RfeFpgaSetDacDebug_Request : DeviceRequest<RfeFpgaSetDacDebug_Request>
    {
        #region Constants and Readonly
        /// <summary>
        /// Func_Id for RfeFpgaSetDacDebug_Request
        /// </summary>
        public const byte Id = 0x10;
        
        #endregion //Constants and Readonly
        
        #region Construction and finalization
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeFpgaSetDacDebug_Request"/> class.
        /// </summary>
        public RfeFpgaSetDacDebug_Request()
        {
            this.dac = RfeFpgaDac.Dac1;
            this.startValue = 0;
            // 1023 = 2^10 - 1, the top of the 10-bit range, so the default sweep spans the full
            // scale from 0 to 1023.
            this.endValue = 1023;
            // Defaults to one table and index 0; these apply only in the Tab Sync and Tab modes.
            this.numberOfTables = 1;
            this.tableIndex = 0;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeFpgaSetDacDebug_Request"/> class
        /// with the specified parameters
        /// </summary>
        /// <param name="dac"></param>
        /// <param name="startValue">Used by mode inc, fix, square and tri (10-bits).</param>
        /// <param name="endValue">Used by mode inc, square and tri (10-bits).</param>
        /// <param name="numberOfTables">Used in Tab Sync mode.</param>
        /// <param name="tableIndex">Used in Tab mode.</param>
        public RfeFpgaSetDacDebug_Request(RfeFpgaDac dac, TU16 startValue, TU16 endValue, TU8 numberOfTables, TU8 tableIndex)
        {
            this.dac = dac;
            this.startValue = startValue;
            // Start and end values are stored as given. Nothing here limits them to 10 bits or
            // requires start to be at most end.
            this.endValue = endValue;
            // NumberOfTables and TableIndex are TU8, so each holds 0 to 255.
            this.numberOfTables = numberOfTables;
            this.tableIndex = tableIndex;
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
        /// Used by mode inc, fix, square and tri (10-bits).
        /// </summary>
        [Description(@"Used by mode inc, fix, square and tri (10-bits).")]
        public TU16 StartValue
        {
            get { return this.startValue; }
            set{ this.startValue = value; }
        }
        
        /// <summary>
        /// Used by mode inc, square and tri (10-bits).
        /// </summary>
        [Description(@"Used by mode inc, square and tri (10-bits).")]
        public TU16 EndValue
        {
            get { return this.endValue; }
            set{ this.endValue = value; }
        }
        
        /// <summary>
        /// Used in Tab Sync mode.
        /// </summary>
        [Description(@"Used in Tab Sync mode.")]
        public TU8 NumberOfTables
        {
            get { return this.numberOfTables; }
            set{ this.numberOfTables = value; }
        }
        
        /// <summary>
        /// Used in Tab mode.
        /// </summary>
        [Description(@"Used in Tab mode.")]
        public TU8 TableIndex
        {
            get { return this.tableIndex; }
            set{ this.tableIndex = value; }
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
            get { return "RfeFpgaSetDacDebug" ; }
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
                // Wire order is dac, startValue, endValue, numberOfTables, tableIndex.
                // ParseBinaryStream must read in exactly this order.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac> (this.dac, writer);
                this.startValue.ToBinaryStream (writer);
                this.endValue.ToBinaryStream (writer);
                // These two fields are TU8, unlike the TU16 values before them, so their wire
                // width differs from the start and end values.
                this.numberOfTables.ToBinaryStream (writer);
                this.tableIndex.ToBinaryStream (writer);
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
                // The enum is read back through the same helper that wrote it.
                this.dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac> (reader);
                Globals.UnPack (reader, out this.startValue);
                Globals.UnPack (reader, out this.endValue);
                Globals.UnPack (reader, out this.numberOfTables);
                Globals.UnPack (reader, out this.tableIndex);
                // Good is set only after all five fields have been read.
                this.Parsed = ParsedStatus.Good;
            }
            catch (Exception)
            {
                // Set Bad before rethrowing so callers see the failed state.
                this.Parsed = ParsedStatus.Bad;
                throw;
            }
        }
        #endregion //Methods

        #region Data members
        private RfeFpgaDac dac;
        /// <summary>
        /// Used by mode inc, fix, square and tri (10-bits).
        /// </summary>
        private TU16 startValue;
        /// <summary>
        /// Used by mode inc, square and tri (10-bits).
        /// </summary>
        private TU16 endValue;
        /// <summary>
        /// Used in Tab Sync mode.
        /// </summary>
        private TU8 numberOfTables;
        /// <summary>
        /// Used in Tab mode.
        /// </summary>
        private TU8 tableIndex;

        #endregion //Data members
    }
    #endregion //Request Class
}
