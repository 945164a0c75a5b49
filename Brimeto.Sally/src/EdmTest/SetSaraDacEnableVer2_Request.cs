/*
 * Carries the request on interface 21, function 74, that pairs a DAC selection with an enable
 * flag. ToBinaryStream writes dac as an enum and then enable. ParseBinaryStream reads them back in
 * that order and sets Parsed to Ok, or to Error on any exception before rethrowing it.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Set run/idle mode for DAC.
    /// </summary>
    [RequestAttribute()]
    public class SetSaraDacEnableVer2_Request : DeviceRequest<SetSaraDacEnableVer2_Request>  // INTERFACE_NUM = 21, REQUEST_ID = 74
    {
        public const byte Id = 74; // Actual Request


	    #region Fields
	    private RfeFpgaDac dac;
	    /// <summary>
	    /// Enable run mode for given DAC.
	    /// </summary>
	    private TBool enable;
	    #endregion Fields
	    #region Constructors
		public SetSaraDacEnableVer2_Request()
			: base()
		{		
			// Both fields get values here so a request built with no arguments can be written
			// straight away.
			dac = new RfeFpgaDac();
			enable = new TBool();
		}

        public SetSaraDacEnableVer2_Request(RfeFpgaDac dac, TBool enable)
            : base()
        {
            this.dac = dac;
            this.enable = enable;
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
        [System.ComponentModel.Description("Enable run mode for given DAC.")]
        public TBool Enable
        {
            get
            {
                return enable;
            }
            set
            {
                enable = value;
            }
        }

        #endregion Properties NOT INCLUDING INTERFACE/FUNCTION PROPERTIES
        #region Interface/Function Properties
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
		
		[System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
		
		[System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "SetSaraDacEnableVer2"; } }
		
		/// <summary>
		/// Interface 21 with id 74 is the same pair the response class returns.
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
                // dac must stay first because the parse side reads the enum before the flag;
                // swapping one side would read the flag's bytes as the DAC.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
				((DeviceValueType)enable).ToBinaryStream(writer);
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
                // If reading enable fails, dac has already been replaced by the value from this
                // stream.
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
				Globals.UnPack(reader, out enable);
                // Set only after both fields are read.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // Records the failed parse and then rethrows, so the caller still sees the
		        // exception.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
