using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    ///  
    ///  @param dac [in] Select DAC
    ///  @param startAddress [in] DAC table memory address to store (load) data
    ///  @param tables [in] Number of tables to load
    ///  @param tableSize [in] The length (number of values) in a table
    ///  @param data [in] DAC data to load Fpga with.
    ///  @param storeTable [in] Let Fpga store data in case of loss of Sara power
    ///  
    /// </summary>
    [ResponseAttribute()]
    public class RfeFpgaLoadTableCustomSizeVer2_Response : DeviceResponse<RfeFpgaLoadTableCustomSizeVer2_Response>  // INTERFACE_NUM = 21, REQUEST_ID = 71
    {
        /// <summary>
        /// Same Id 71 and interface 21 as RfeFpgaLoadTableCustomSizeVer2_Request. This is the reply
        /// paired with that request.
        /// </summary>
        public const byte Id = 71; // Actual Response
	    #region Fields
	    private SaraFpgaStatusVer2 status;
	    #endregion Fields
	    #region Constructors
		public RfeFpgaLoadTableCustomSizeVer2_Response()
			: base()
		{		
			// The status object is created up front, so ToBinaryStream on a default-built reply
			// never calls through a null field.
			status = new SaraFpgaStatusVer2();
		}

        public RfeFpgaLoadTableCustomSizeVer2_Response(SaraFpgaStatusVer2 status)
            : base()
        {
            this.status = status;
        }
        #endregion Constructors
        #region Properties
        [System.ComponentModel.Description(null)]
        public SaraFpgaStatusVer2 Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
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
				// The reply body is only the status object. Its own ToBinaryStream decides the
				// byte layout.
				status.ToBinaryStream(writer);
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
				// Status is the only field, so the reply must contain exactly what
				// SaraFpgaStatusVer2 reads and nothing more.
				Globals.UnPack(reader, out status);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // Error is recorded before rethrowing, so a caller catching the exception can
		        // still see that parsing failed.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
