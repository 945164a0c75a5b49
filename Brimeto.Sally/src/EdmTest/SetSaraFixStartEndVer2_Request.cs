using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Use for fix and incrementing values of DAC.
    /// </summary>
    [RequestAttribute()]
    public class SetSaraFixStartEndVer2_Request : DeviceRequest<SetSaraFixStartEndVer2_Request>  // INTERFACE_NUM = 21, REQUEST_ID = 76
    {
        /// <summary>
        /// Id 76 on interface 21 is shared with SetSaraFixStartEndVer2_Response. Keep them matched.
        /// </summary>
        public const byte Id = 76; // Actual Request


	    #region Fields
	    /// <summary>
	    /// The field descriptions require FixStart less than or equal to End. Neither constructor
	    /// nor the setters enforce it, so the caller must.
	    /// </summary>
	    private RfeFpgaDac dac;
	    /// <summary>
	    /// A field use for two settings. In [Fixed] mode this is the fixed value written to given DAC.
	    /// In the modes [Triangle], [Increase] and [Square] this value is the start value for a cycle.
	    /// Obs, [FixStart] less or equal to [End].
	    /// </summary>
	    private TU16 fixStart;
	    /// <summary>
	    /// In the modes "Triangle", "Increase" and "Square" this value is the end value for a cycle.
	    /// </summary> 
	    private TU16 end;
	    #endregion Fields
	    #region Constructors
		public SetSaraFixStartEndVer2_Request()
			: base()
		{		
			dac = new RfeFpgaDac();
			// fixStart and end both start as default TU16 values, so a default-built request sends
			// equal values and meets the FixStart ≤ End rule.
			fixStart = new TU16();
			end = new TU16();
		}

        /// <summary>
        /// For example, FixStart 100 and End 4000 give a cycle from 100 up to 4000 in Triangle,
        /// Increase or Square mode. In Fixed mode only FixStart is described as used, but End is
        /// still sent.
        /// </summary>
        public SetSaraFixStartEndVer2_Request(RfeFpgaDac dac, TU16 fixStart, TU16 end)
            : base()
        {
            this.dac = dac;
            this.fixStart = fixStart;
            this.end = end;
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
        [System.ComponentModel.Description("A field use for two settings. In [Fixed] mode this is the fixed value written to given DAC.\nIn the modes [Triangle], [Increase] and [Square] this value is the start value for a cycle.\nObs, [FixStart] less or equal to [End].")]
        public TU16 FixStart
        {
            get
            {
                return fixStart;
            }
            set
            {
                fixStart = value;
            }
        }
        [System.ComponentModel.Description("In the modes \"Triangle\", \"Increase\" and \"Square\" this value is the end value for a cycle.")]
        public TU16 End
        {
            get
            {
                return end;
            }
            set
            {
                end = value;
            }
        }

        #endregion Properties NOT INCLUDING INTERFACE/FUNCTION PROPERTIES
        #region Interface/Function Properties
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
		
		[System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
		
		[System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "SetSaraFixStartEndVer2"; } }
		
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
                // Wire order is dac, fixStart, end. Both values are TU16, so swapping their writes
                // would silently swap start and end, and parsing could not detect it.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
				((DeviceValueType)fixStart).ToBinaryStream(writer);
				((DeviceValueType)end).ToBinaryStream(writer);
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
                // Read order must match ToBinaryStream exactly. Misordered start and end values
                // still parse without error.
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
				Globals.UnPack(reader, out fixStart);
				Globals.UnPack(reader, out end);
                // Ok is set only after all three fields are read.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // Fields read before a failure keep their new values. Parsed is set to Error and
		        // the exception propagates.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
