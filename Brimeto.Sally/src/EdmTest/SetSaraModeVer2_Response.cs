/*
 * Carries the reply to function 73 on interface 21, whose request sets a DAC's working mode; the
 * reply holds only a SaraFpgaStatusVer2 status. ToBinaryStream has the status write itself.
 * ParseBinaryStream reads it back with UnPack, setting Parsed to Ok, or to Error before rethrowing
 * an exception.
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
    ///  @param mode [in] Set working mode for Sara.
    ///  [Ac] mode is normal working mode, the rest are test and verification modes.
    ///  
    /// </summary>
    [ResponseAttribute()]
    public class SetSaraModeVer2_Response : DeviceResponse<SetSaraModeVer2_Response>  // INTERFACE_NUM = 21, REQUEST_ID = 73
    {
        public const byte Id = 73; // Actual Response
	    #region Fields
	    /// <summary>
	    /// The only payload; the requested mode is not returned in this reply.
	    /// </summary>
	    private SaraFpgaStatusVer2 status;
	    #endregion Fields
	    #region Constructors
		public SetSaraModeVer2_Response()
			: base()
		{		
			// Gives status a starting value so a reply built with no arguments can be written.
			status = new SaraFpgaStatusVer2();
		}

        public SetSaraModeVer2_Response(SaraFpgaStatusVer2 status)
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
        public override String Func_Name { get { return "SetSaraModeVer2"; } }
		
		/// <summary>
		/// Interface 21 and id 73 are the same pair that SetSaraModeVer2_Request reports.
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
				// status writes itself, and nothing else goes into the stream.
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
				Globals.UnPack(reader, out status);
                // Reached only when the status read completes without an exception.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // Error is set first, and then the same exception is rethrown with its stack
		        // trace.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
