using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    ///  
    ///  @param dac [in] Select DAC
    ///  @param fixStart [in] A field use for two settings. In [Fixed] mode this is the fixed value written to given DAC.
    ///  In the modes [Triangle], [Increase] and [Square] this value is the start value for a cycle.
    ///  Obs, [FixStart] less or equal to [End].
    ///  
    ///  @param end [in] In the modes "Triangle", "Increase" and "Square" this value is the end value for a cycle.
    ///  
    /// </summary>
    [ResponseAttribute()]
    public class SetSaraFixStartEndVer2_Response : DeviceResponse<SetSaraFixStartEndVer2_Response>  // INTERFACE_NUM = 21, REQUEST_ID = 76
    {
        /// <summary>
        /// Same Id 76 and interface 21 as SetSaraFixStartEndVer2_Request. This is the reply paired
        /// with it.
        /// </summary>
        public const byte Id = 76; // Actual Response
	    #region Fields
	    private SaraFpgaStatusVer2 status;
	    #endregion Fields
	    #region Constructors
		public SetSaraFixStartEndVer2_Response()
			: base()
		{		
			// Status is created here, so ToBinaryStream on a default-built reply never calls
			// through null.
			status = new SaraFpgaStatusVer2();
		}

        public SetSaraFixStartEndVer2_Response(SaraFpgaStatusVer2 status)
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
				// The whole reply body is the status object, whose own ToBinaryStream fixes the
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
				// Status is the only field parsed, so it must consume the device's entire reply.
				Globals.UnPack(reader, out status);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // Parsed is marked Error before rethrowing, so the failure stays visible after the
		        // caller catches it.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
