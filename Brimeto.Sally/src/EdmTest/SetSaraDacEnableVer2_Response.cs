/*
 * Carries the reply to function 74 on interface 21 and holds only a SaraFpgaStatusVer2 status.
 * ToBinaryStream lets the status write itself. ParseBinaryStream reads it back with UnPack,
 * setting Parsed to Ok on success or to Error before rethrowing any exception.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    ///  
    ///  @param dac [in] Select DAC
    ///  @param enable [in] Enable run mode for given DAC.
    ///  
    /// </summary>
    [ResponseAttribute()]
    public class SetSaraDacEnableVer2_Response : DeviceResponse<SetSaraDacEnableVer2_Response>  // INTERFACE_NUM = 21, REQUEST_ID = 74
    {
        public const byte Id = 74; // Actual Response
	    #region Fields
	    /// <summary>
	    /// The reply's only payload; nothing else is written or read.
	    /// </summary>
	    private SaraFpgaStatusVer2 status;
	    #endregion Fields
	    #region Constructors
		public SetSaraDacEnableVer2_Response()
			: base()
		{		
			// Gives status a value so a response built with no arguments has something to
			// serialize.
			status = new SaraFpgaStatusVer2();
		}

        public SetSaraDacEnableVer2_Response(SaraFpgaStatusVer2 status)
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
        public override String Func_Name { get { return "SetSaraDacEnableVer2"; } }
		
		/// <summary>
		/// Interface 21 and id 74 match SetSaraDacEnableVer2_Request, tying this reply to that
		/// request.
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
				// Unlike the request's flag, status is written through its own ToBinaryStream
				// without a cast to DeviceValueType.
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
				// UnPack assigns status through out, replacing the previous value.
				Globals.UnPack(reader, out status);
                // Ok is set only when the status read completes.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // The exception is rethrown after Error is recorded, so callers must still handle
		        // it.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
