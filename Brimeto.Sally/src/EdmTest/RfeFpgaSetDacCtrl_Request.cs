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
    /// Controls Dac behavior (normal mode or some debug mod).
    /// </summary>
    [Request]
    [Description(@"Controls Dac behavior (normal mode or some debug mod).")]
    public class RfeFpgaSetDacCtrl_Request : DeviceRequest<RfeFpgaSetDacCtrl_Request>
    {
        #region Constants and Readonly
        /// <summary>
        /// Func_Id for RfeFpgaSetDacCtrl_Request
        /// </summary>
        public const byte Id = 0x0F;
        
        #endregion //Constants and Readonly
        
        #region Construction and finalization
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeFpgaSetDacCtrl_Request"/> class.
        /// </summary>
        public RfeFpgaSetDacCtrl_Request()
        {
            this.dac = RfeFpgaDac.Dac1;
            // 342 = 19 rows * 18 words, matching the table layout used by
            // RfeFpgaLoadTable_Request.
            this.tableSize = 342;
            // Ac is the operating mode, so a default instance selects normal operation but with
            // the output disabled.
            this.dacMode = RfeFpgaDacMode.Ac;
            this.dacEnable = false;
            // Each step adds 10 ns of trigger delay, so 25 gives 250 ns and the upper limit 40
            // gives 400 ns.
            this.dacTriggOffset = 0;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RfeFpgaSetDacCtrl_Request"/> class
        /// with the specified parameters
        /// </summary>
        /// <param name="dac"></param>
        /// <param name="tableSize">Size of stored tables, 12-bits, normally 342 (19 rows with 18 words each).</param>
        /// <param name="dacMode">Ac mode is operative mode, others are for debug/diagnostics.</param>
        /// <param name="dacEnable">Enables/disables dac output.</param>
        /// <param name="dacTriggOffset">Adds delay on DAC trig signal, every step by 1 increments delay with 10 ns, range 0-40 (0-400ns).</param>
        public RfeFpgaSetDacCtrl_Request(RfeFpgaDac dac, TU16 tableSize, RfeFpgaDacMode dacMode, TBool dacEnable, TU16 dacTriggOffset)
        {
            this.dac = dac;
            // TableSize is meant to be 12-bit (0 to 4095), but TU16 allows larger values and none
            // are rejected here.
            this.tableSize = tableSize;
            this.dacMode = dacMode;
            this.dacEnable = dacEnable;
            // DacTriggOffset is stored as given; nothing here limits it to 0 to 40.
            this.dacTriggOffset = dacTriggOffset;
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
        /// Size of stored tables, 12-bits, normally 342 (19 rows with 18 words each).
        /// </summary>
        [Description(@"Size of stored tables, 12-bits, normally 342 (19 rows with 18 words each).")]
        public TU16 TableSize
        {
            get { return this.tableSize; }
            set{ this.tableSize = value; }
        }
        
        /// <summary>
        /// Ac mode is operative mode, others are for debug/diagnostics.
        /// </summary>
        [Description(@"Ac mode is operative mode, others are for debug/diagnostics.")]
        public RfeFpgaDacMode DacMode
        {
            get { return this.dacMode; }
            set{ this.dacMode = value; }
        }
        
        /// <summary>
        /// Enables/disables dac output.
        /// </summary>
        [Description(@"Enables/disables dac output.")]
        public TBool DacEnable
        {
            get { return this.dacEnable; }
            set{ this.dacEnable = value; }
        }
        
        /// <summary>
        /// Adds delay on DAC trig signal, every step by 1 increments delay with 10 ns, range 0-40 (0-400ns).
        /// </summary>
        [Description(@"Adds delay on DAC trig signal, every step by 1 increments delay with 10 ns, range 0-40 (0-400ns).")]
        public TU16 DacTriggOffset
        {
            get { return this.dacTriggOffset; }
            set{ this.dacTriggOffset = value; }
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
            get { return "RfeFpgaSetDacCtrl" ; }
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
                // Wire order is dac, tableSize, dacMode, dacEnable, dacTriggOffset.
                // ParseBinaryStream reads in the same order, so both must change together.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac> (this.dac, writer);
                this.tableSize.ToBinaryStream (writer);
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDacMode> (this.dacMode, writer);
                this.dacEnable.ToBinaryStream (writer);
                this.dacTriggOffset.ToBinaryStream (writer);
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
                // Both enums are read through the same helper that wrote them, keeping their
                // encoding the same in both directions.
                this.dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac> (reader);
                Globals.UnPack (reader, out this.tableSize);
                this.dacMode = (RfeFpgaDacMode)CalrivoSerializeRoot.ReadEnum<RfeFpgaDacMode> (reader);
                Globals.UnPack (reader, out this.dacEnable);
                Globals.UnPack (reader, out this.dacTriggOffset);
                // Good is set only after all five fields have been read.
                this.Parsed = ParsedStatus.Good;
            }
            catch (Exception)
            {
                // Set Bad before rethrowing so callers can inspect the failed parse.
                this.Parsed = ParsedStatus.Bad;
                throw;
            }
        }
        #endregion //Methods

        #region Data members
        private RfeFpgaDac dac;
        /// <summary>
        /// Size of stored tables, 12-bits, normally 342 (19 rows with 18 words each).
        /// </summary>
        private TU16 tableSize;
        /// <summary>
        /// Ac mode is operative mode, others are for debug/diagnostics.
        /// </summary>
        private RfeFpgaDacMode dacMode;
        /// <summary>
        /// Enables/disables dac output.
        /// </summary>
        private TBool dacEnable;
        /// <summary>
        /// Adds delay on DAC trig signal, every step by 1 increments delay with 10 ns, range 0-40 (0-400ns).
        /// </summary>
        private TU16 dacTriggOffset;

        #endregion //Data members
    }
    #endregion //Request Class
}
