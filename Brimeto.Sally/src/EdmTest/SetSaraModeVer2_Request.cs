/*
 * Carries the request on interface 21, function 73, that selects a DAC and a working mode for it.
 * Both values are enums. ToBinaryStream writes dac and then mode through WriteEnum.
 * ParseBinaryStream reads them back with ReadEnum in the same order, casts each result, and sets
 * Parsed to Ok, or to Error on an exception before rethrowing it.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Set working mode for DAC in Sara
    /// </summary>
    [RequestAttribute()]
    public class SetSaraModeVer2_Request : DeviceRequest<SetSaraModeVer2_Request>  // INTERFACE_NUM = 21, REQUEST_ID = 73
    {
        public const byte Id = 73; // Actual Request


	    #region Fields
	    private RfeFpgaDac dac;
	    /// <summary>
	    /// Set working mode for Sara.
	    /// [Ac] mode is normal working mode, the rest are test and verification modes.
	    /// 
	    /// @skip TABLE0, TABLE1
	    /// </summary>
	    private RfeFpgaDacMode mode;
	    #endregion Fields
	    #region Constructors
		public SetSaraModeVer2_Request()
			: base()
		{		
			dac = new RfeFpgaDac();
			// The mode is set explicitly to Ac, the normal working mode, while dac is newly
			// constructed. A request sent without setting Mode therefore asks for Ac.
			mode = RfeFpgaDacMode.Ac;
		}

        /// <summary>
        /// Stores whatever mode is passed, including the test and verification modes; no check
        /// limits the choice.
        /// </summary>
        public SetSaraModeVer2_Request(RfeFpgaDac dac, RfeFpgaDacMode mode)
            : base()
        {
            this.dac = dac;
            this.mode = mode;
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
        [System.ComponentModel.Description("Set working mode for Sara. [Ac] mode is normal working mode, the rest are test and verification modes.")]
        public RfeFpgaDacMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        #endregion Properties NOT INCLUDING INTERFACE/FUNCTION PROPERTIES
        #region Interface/Function Properties
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
		
		[System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
		
		[System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "SetSaraModeVer2"; } }
		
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
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
                // Written after dac. ReadEnum on the parse side expects the same order, so a swap
                // would decode each enum as the other.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDacMode>(mode, writer);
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
                // ReadEnum's result is cast to RfeFpgaDacMode. If this read throws, dac already
                // holds the new value from the stream.
                mode = (RfeFpgaDacMode)CalrivoSerializeRoot.ReadEnum<RfeFpgaDacMode>(reader);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // Error is recorded before the rethrow, so Parsed shows that the last parse did
		        // not finish.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
